/*
 * Loads the bullet curve table and indexes it both by row ID and by skill bullet offset ID,
 * allowing at most one curve per offset ID. ReadMasterData builds a SkillBulletCurveMasterData for
 * each CSV row. It adds the record to the offset map and then to the ID map, and throws on a
 * repeated key in either. Each record keeps its three curve coordinates as separate values and as
 * an {x, y, z} array. The one shared instance is reached through Instance.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public class SkillBulletCurveMaster : FenlariaMaster<SkillBulletCurveMasterData>
    {
        /// <summary>
        /// Second index over the same records, keyed by SkillBulletOffsetID; cleared rather than
        /// replaced on reload.
        /// </summary>
        protected Dictionary<int, SkillBulletCurveMasterData> bulletOffsetIdMasterData = new Dictionary<int, SkillBulletCurveMasterData>();

        private SkillBulletCurveMaster()
        {
        }

        protected override Dictionary<int, SkillBulletCurveMasterData> createMasterData()
        {
            return new Dictionary<int, SkillBulletCurveMasterData>();
        }

        public override string Filename { get { return "skill_bullet_curves.csv"; } }

        /// <summary>
        /// Overrides the base loading to fill both maps in one pass; returns false with both maps
        /// empty when the CSV cannot be converted.
        /// </summary>
        public override bool ReadMasterData(string filePath)
        {
            this.masterData = this.createMasterData();
            this.masterData.Clear();
            this.bulletOffsetIdMasterData.Clear();
            Dictionary<int, string[]> parsedCsv;
            if (Utility.ConvertCSVToDictionary(filePath, out parsedCsv))
            {
                foreach (string[] row in parsedCsv.Values)
                {
                    // Short or malformed rows throw from the constructor and abort the load,
                    // leaving both maps partly filled.
                    SkillBulletCurveMasterData data = new SkillBulletCurveMasterData(row);
                    try
                    {
                        // Example: with two rows using offset ID 3, the second Add throws and is
                        // rewrapped with the type name and 3; the first row stays in both maps.
                        this.bulletOffsetIdMasterData.Add(data.SkillBulletOffsetID, data);
                    }
                    catch (System.ArgumentException e)
                    {
                        throw new System.ArgumentException(typeof(SkillBulletCurveMasterData) + "SkillBulletOffsetID Key overlaps." + data.SkillBulletOffsetID, e);
                    }
                    try
                    {
                        // Reached only after the offset key was accepted, so a row with a repeated
                        // ID is left behind in the offset map when this throws.
                        this.masterData.Add(data.ID, data);
                    }
                    catch (System.ArgumentException e)
                    {
                        throw new System.ArgumentException(typeof(SkillBulletCurveMasterData) + " ID Key overlaps." + data.ID, e);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up by offset ID rather than by row ID; returns false and null when no curve uses
        /// that offset.
        /// </summary>
        public bool TryGetMasterDataBySkillBulletOffsetId(int skillBulletOffsetId, out SkillBulletCurveMasterData data)
        {
            if (this.bulletOffsetIdMasterData.TryGetValue(skillBulletOffsetId, out data))
                return true;
            data = null;
            return false;
        }

        // 古典的BeforeFieldInit型でのSingleton
        private static readonly SkillBulletCurveMaster instance = new SkillBulletCurveMaster();
        public static SkillBulletCurveMaster Instance { get { return SkillBulletCurveMaster.instance; } }
    }

    /// <summary>
    /// スキル弾軌道マスタデータ
    /// </summary>
    public class SkillBulletCurveMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Zero-based cell indices; the coordinates sit in cells 3 to 5.
        /// </summary>
        protected enum Column : byte
        {
            // ID
            Id = 0,
            // 名称
            Name = 1,
            // スキル弾オフセットID
            SkillBulletOffsetId = 2,
            // X方向軌道座標
            CurveX = 3,
            // Y方向軌道座標
            CurveY = 4,
            // Z方向軌道座標
            CurveZ = 5,
        }

        // ID
        private readonly int id;
        public int ID { get { return this.id; } }

        // 名称
        private readonly string name;
        public string Name { get { return this.name; } }

        // スキル弾オフセットID
        private readonly int skillBulletOffsetId;
        public int SkillBulletOffsetID { get { return this.skillBulletOffsetId; } }

        // X方向軌道座標
        private readonly float curveX;
        public float CurveX { get { return this.curveX; } }

        // Y方向軌道座標
        private readonly float curveY;
        public float CurveY { get { return this.curveY; } }

        // Z方向軌道座標
        private readonly float curveZ;
        public float CurveZ { get { return this.curveZ; } }

        /// <summary>
        /// Holds {CurveX, CurveY, CurveZ}, built after all three are parsed; the getter returns
        /// this same array.
        /// </summary>
        private readonly float[] curve;
        public float[] Curve { get { return this.curve; } }

        public SkillBulletCurveMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.skillBulletOffsetId = Utility.TryParseInt(masterData[(int)Column.SkillBulletOffsetId], 0);
                this.curveX = Utility.TryParseFloat(masterData[(int)Column.CurveX], 0.0f);
                this.curveY = Utility.TryParseFloat(masterData[(int)Column.CurveY], 0.0f);
                this.curveZ = Utility.TryParseFloat(masterData[(int)Column.CurveZ], 0.0f);
                this.curve = new float[] { this.curveX, this.curveY, this.curveZ };
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Quotes the ID text when the row has at least one cell, otherwise uses the Empty
                // message, since indexing an empty row would throw again.
                if (masterData.Length != 0)
                {
                    throw new System.IndexOutOfRangeException(" SkillBulletCurveMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                throw new System.IndexOutOfRangeException(" SkillBulletCurveMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length != 0)
                {
                    throw new System.FormatException(" SkillBulletCurveMasterData : " + masterData[(int)Column.Id], e);
                }
                throw new System.FormatException(" SkillBulletCurveMasterData : Empty", e);
            }
        }
    }

}  // namespace Fenlaria.Common.Master
