/*
 * Holds the blow pattern table. Each row gives an ID, a name, a direction vector split into x, y
 * and z, and an airtech timing, with numbers parsed using 0.0f or 0 as the default argument. The
 * master class adds only its file name and singleton to the base loading, so records are found by
 * ID alone. SkillBulletMasterData resolves its BlowPatternID through Instance while it is being
 * constructed. This table therefore has to be loaded before the bullet table for bullets to get
 * their pattern.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// Uses the base FenlariaMaster loading unchanged and is keyed by ID only.
    /// </summary>
    public sealed class SkillBlowPatternMaster : FenlariaMaster<SkillBlowPatternMasterData>
    {
        protected override Dictionary<int, SkillBlowPatternMasterData> createMasterData()
        {
            return new Dictionary<int, SkillBlowPatternMasterData>();
        }

        public override string Filename { get { return "skill_blow_patterns.csv"; } }

        // 古典的BeforeFieldInit型でのSingleton
        private static readonly SkillBlowPatternMaster instance = new SkillBlowPatternMaster();
        public static SkillBlowPatternMaster Instance { get { return SkillBlowPatternMaster.instance; } }

        private SkillBlowPatternMaster()
        {
        }
    }

    public class SkillBlowPatternMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Zero-based cell indices within a CSV row; the vector occupies cells 2 to 4.
        /// </summary>
        protected enum Column : byte
        {
            // ID
            Id = 0,
            // 名称
            Name = 1,
            // ブロー方向ベクトル(x)
            VectorX = 2,
            // ブロー方向ベクトル(y)
            VectorY = 3,
            // ブロー方向ベクトル(z)
            VectorZ = 4,
            // 空中受付時間（Airtech）
            AirtechTiming = 5,
        }

        // ID
        private readonly int id;
        public int ID { get { return this.id; } }

        // 名称
        private readonly string name;
        public string Name { get { return this.name; } }

        // ブロー方向ベクトル(x)
        private readonly float vectorX;
        public float VectorX { get { return this.vectorX; } }

        // ブロー方向ベクトル(y)
        private readonly float vectorY;
        public float VectorY { get { return this.vectorY; } }

        // ブロー方向ベクトル(z)
        private readonly float vectorZ;
        public float VectorZ { get { return this.vectorZ; } }

        // 空中受付時間（Airtech）
        private readonly float airtechTiming;
        public float AirtechTiming { get { return this.airtechTiming; } }

        /// <summary>
        /// Each field is read at its Column index. A row with fewer than six cells fails at the
        /// first missing index, for example a four-cell row at VectorZ (index 4), and is reported
        /// with its ID text.
        /// </summary>
        public SkillBlowPatternMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.vectorX = Utility.TryParseFloat(masterData[(int)Column.VectorX], 0.0f);
                this.vectorY = Utility.TryParseFloat(masterData[(int)Column.VectorY], 0.0f);
                this.vectorZ = Utility.TryParseFloat(masterData[(int)Column.VectorZ], 0.0f);
                this.airtechTiming = Utility.TryParseFloat(masterData[(int)Column.AirtechTiming], 0.0f);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The ID cell is quoted only when the row has at least one cell; an empty array
                // takes the Empty message rather than failing a second time.
                if (masterData.Length != 0)
                {
                    throw new System.IndexOutOfRangeException(" SkillBlowPatternMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                throw new System.IndexOutOfRangeException(" SkillBlowPatternMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length != 0)
                {
                    throw new System.FormatException(" SkillBlowPatternMasterData : " + masterData[(int)Column.Id], e);
                }
                throw new System.FormatException(" SkillBlowPatternMasterData : Empty", e);
            }
        }
    }

}  // namespace Fenlaria.Common.Master
