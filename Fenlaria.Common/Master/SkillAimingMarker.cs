/*
 * Loads the aiming marker table and indexes it twice: by row ID in the inherited masterData, and
 * by skill bullet ID in bulletIdMasterData, so a bullet can find its marker directly.
 * ReadMasterData builds one SkillAimingMarkerMasterData per CSV row. It inserts the record into
 * the bullet map first and the ID map second, and throws if either key repeats. Each record holds
 * three file names in a team-sized array, and its size both as separate axes and as an {x, y, z}
 * array. The one shared instance is reached through Instance.
 */
using System.Collections.Generic;

using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    public class SkillAimingMarkerMaster : FenlariaMaster<SkillAimingMarkerMasterData>
    {
        /// <summary>
        /// Second index over the same records, keyed by SkillBulletID; it is cleared rather than
        /// replaced on each load, so the same dictionary object persists across reloads.
        /// </summary>
        protected Dictionary<int, SkillAimingMarkerMasterData> bulletIdMasterData = new Dictionary<int, SkillAimingMarkerMasterData>();

        private SkillAimingMarkerMaster()
        {
        }

        protected override Dictionary<int, SkillAimingMarkerMasterData> createMasterData()
        {
            return new Dictionary<int, SkillAimingMarkerMasterData>();
        }

        public override string Filename { get { return "skill_aiming_markers.csv"; } }

        /// <summary>
        /// Replaces the base loading so that both maps are filled in one pass. When the CSV cannot
        /// be converted, it returns false with masterData empty and the bullet map cleared. Because
        /// the bullet map is filled before the ID map, a row whose ID repeats is already in
        /// bulletIdMasterData when the exception is thrown.
        /// </summary>
        public override bool ReadMasterData(string filePath)
        {
            this.masterData = this.createMasterData();
            this.masterData.Clear();
            this.bulletIdMasterData.Clear();
            Dictionary<int, string[]> parsedCsv;
            if (Utility.ConvertCSVToDictionary(filePath, out parsedCsv))
            {
                foreach (string[] row in parsedCsv.Values)
                {
                    // Exceptions from the constructor for short or malformed rows propagate
                    // straight out of ReadMasterData, leaving both maps partly filled.
                    SkillAimingMarkerMasterData data = new SkillAimingMarkerMasterData(row);
                    try
                    {
                        // Dictionary.Add throws ArgumentException on a repeated key; it is
                        // rewrapped with the type name and the offending bullet ID. Example: two
                        // rows with skill bullet ID 7 stop the load at the second row.
                        this.bulletIdMasterData.Add(data.SkillBulletID, data);
                    }
                    catch (System.ArgumentException e)
                    {
                        throw new System.ArgumentException(typeof(SkillAimingMarkerMasterData) + "SkillBulletID Key overlaps." + data.SkillBulletID, e);
                    }
                    try
                    {
                        this.masterData.Add(data.ID, data);
                    }
                    catch (System.ArgumentException e)
                    {
                        throw new System.ArgumentException(typeof(SkillAimingMarkerMasterData) + " ID Key overlaps." + data.ID, e);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up by skill bullet ID rather than by row ID; returns false and null when the
        /// bullet has no marker.
        /// </summary>
        public bool TryGetMasterDataBySkillBulletId(int skillBulletId, out SkillAimingMarkerMasterData data)
        {
            if (this.bulletIdMasterData.TryGetValue(skillBulletId, out data))
                return true;
            data = null;
            return false;
        }

        // 古典的BeforeFieldInit型でのSingleton
        private static readonly SkillAimingMarkerMaster instance = new SkillAimingMarkerMaster();
        public static SkillAimingMarkerMaster Instance { get { return SkillAimingMarkerMaster.instance; } }
    }

    /// <summary>
    /// スキル照準マーカーマスタデータ
    /// </summary>
    public class SkillAimingMarkerMasterData : IFenlariaMasterData, ISkillMarkerMasterData
    {
        /// <summary>
        /// Zero-based cell indices within a CSV row; the three file columns fill slots 0, 1 and 2
        /// of files, in that order.
        /// </summary>
        protected enum Column : byte
        {
            // ID
            Id = 0,
            // 名称
            Name = 1,
            // スキル弾ID
            SkillBulletId = 2,
            // ファイル名
            File = 3,
            // ファイル名
            FileRed = 4,
            // ファイル名
            FileBlue = 5,
            // X方向サイズ
            SizeX = 6,
            // Y方向サイズ
            SizeY = 7,
            // Z方向サイズ
            SizeZ = 8,
        }

        // ID
        private readonly int id;
        public int ID { get { return this.id; } }

        // 名称
        private readonly string name;
        public string Name { get { return this.name; } }

        // スキル弾ID
        private readonly int skillBulletId;
        public int SkillBulletID { get { return this.skillBulletId; } }

        // ファイル名
        private readonly string[] files;
        /// <summary>
        /// Returns the array itself, so a change made through it is seen by every reader of this
        /// record.
        /// </summary>
        public string[] Files { get { return this.files; } }
        /// <summary>
        /// File, FileRed and FileBlue read the fixed slots 0, 1 and 2 of files.
        /// </summary>
        public string File { get { return this.files[0]; } }
        public string FileRed { get { return this.files[1]; } }
        public string FileBlue { get { return this.files[2]; } }

        // X方向サイズ
        private readonly float sizeX;
        public float SizeX { get { return this.sizeX; } }

        // Y方向サイズ
        private readonly float sizeY;
        public float SizeY { get { return this.sizeY; } }

        // Z方向サイズ
        private readonly float sizeZ;
        public float SizeZ { get { return this.sizeZ; } }

        /// <summary>
        /// Holds {SizeX, SizeY, SizeZ}, built once after the three sizes are parsed; the getter
        /// hands out this same array.
        /// </summary>
        private readonly float[] size;
        public float[] Size { get { return this.size; } }

        public SkillAimingMarkerMasterData(string[] masterData)
        {
            try
            {
                // The array length is the number of TeamType values, while three fixed slots are
                // written below, so TeamType needs at least three values; any further slots stay
                // null.
                files = new string[System.Enum.GetValues(typeof(TeamType)).Length];
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.skillBulletId = Utility.TryParseInt(masterData[(int)Column.SkillBulletId], 0);
                this.files[0] = masterData[(int)Column.File];
                this.files[1] = masterData[(int)Column.FileRed];
                this.files[2] = masterData[(int)Column.FileBlue];
                this.sizeX = Utility.TryParseFloat(masterData[(int)Column.SizeX], 0.0f);
                this.sizeY = Utility.TryParseFloat(masterData[(int)Column.SizeY], 0.0f);
                this.sizeZ = Utility.TryParseFloat(masterData[(int)Column.SizeZ], 0.0f);
                this.size = new float[] { this.sizeX, this.sizeY, this.sizeZ };
            }
            catch (System.IndexOutOfRangeException e)
            {
                // When the row has cells, its ID text is quoted; an empty row cannot be indexed
                // again and gets the Empty message instead.
                if (masterData.Length != 0)
                {
                    throw new System.IndexOutOfRangeException(" SkillAimingMarkerMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                throw new System.IndexOutOfRangeException(" SkillAimingMarkerMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length != 0)
                {
                    throw new System.FormatException(" SkillAimingMarkerMasterData : " + masterData[(int)Column.Id], e);
                }
                throw new System.FormatException(" SkillAimingMarkerMasterData : Empty", e);
            }
        }
    }
}  // namespace Fenlaria.Common.Master
