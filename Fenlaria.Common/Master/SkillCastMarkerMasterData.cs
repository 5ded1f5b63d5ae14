/*
 * Loads skill_cast_markers.csv into a singleton master that indexes every marker row twice: by its
 * row ID in masterData and by its skill bullet ID in a second dictionary. ReadMasterData reads the
 * CSV itself instead of going through the base class. It builds each row object and inserts it
 * into both maps, throwing when either key repeats. TryGetMasterDataBySkillBulletId then answers
 * lookups from the bullet-ID map. Each row holds one marker file name per team slot and a size
 * that is kept both as three fields and as an array.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// スキル着弾地点マッピングマスター(共通).
    /// </summary>
    public class SkillCastMarkerMaster : FenlariaMaster<SkillCastMarkerMasterData>
    {
        /// <summary>
        /// Created eagerly. The private constructor below keeps this as the only instance.
        /// </summary>
        private static readonly SkillCastMarkerMaster instance = new SkillCastMarkerMaster();

        public override string Filename
        {
            get { return "skill_cast_markers.csv"; }
        }

        /// <summary>
        /// インスタンス変数.
        /// </summary>
        public static SkillCastMarkerMaster Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Secondary index from SkillBulletID to row. Each bullet ID may map to at most one marker,
        /// and ReadMasterData enforces this by throwing on a repeat.
        /// </summary>
        protected Dictionary<int, SkillCastMarkerMasterData> bulletIdMasterData = new Dictionary<int, SkillCastMarkerMasterData>();

        private SkillCastMarkerMaster()
        {
        }

        /// <summary>
        /// マスターデータ作成.
        /// </summary>
        protected override Dictionary<int, SkillCastMarkerMasterData> createMasterData()
        {
            return new Dictionary<int, SkillCastMarkerMasterData>();
        }

        /// <summary>
        /// (全サーバ共通)マスターデータの読み込みします。
        /// </summary>
        /// <param name="filePath">マスターデータ格納先ファイル名</param>
        /// <returns>true:読み込み成功 false:読み込み失敗</returns>
        public override bool ReadMasterData(string filePath)
        {
            // masterData is replaced with a fresh dictionary, while bulletIdMasterData is cleared
            // in place. Either way, both indexes are empty before the file is parsed.
            this.masterData = this.createMasterData();
            this.masterData.Clear();
            this.bulletIdMasterData.Clear();

            Dictionary<int, string[]> csvData;
            // When the CSV conversion reports failure, the method returns false and leaves both
            // maps empty.
            bool result = Utility.ConvertCSVToDictionary(filePath, out csvData);
            if (result)
            {
                foreach (var data in csvData.Values)
                {
                    // The row object is built outside the try blocks. Its own column-count or
                    // format exceptions therefore pass straight to the caller and abort the load.
                    SkillCastMarkerMasterData masterData = new SkillCastMarkerMasterData(data);
                    try
                    {
                        // The bullet-ID key is inserted before the row ID. A row whose bullet ID
                        // repeats therefore throws before it reaches masterData. Dictionary.Add
                        // throws ArgumentException on a repeated key, and that exception is
                        // rewrapped here with the offending bullet ID in the message.
                        this.bulletIdMasterData.Add(masterData.SkillBulletID, masterData);
                    }
                    catch (ArgumentException exception)
                    {
                        throw new ArgumentException(typeof(SkillCastMarkerMasterData) + "SkillBulletID Key overlaps." + masterData.SkillBulletID, exception);
                    }
                    try
                    {
                        // A repeated row ID throws after the row has already been added to
                        // bulletIdMasterData. Rows processed before any throw stay in both maps.
                        this.masterData.Add(masterData.ID, masterData);
                    }
                    catch (ArgumentException exception)
                    {
                        throw new ArgumentException(typeof(SkillCastMarkerMasterData) + " ID Key overlaps." + masterData.ID, exception);

                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 着弾地点マーカー取得
        /// </summary>
        /// <param name="skillBulletId">攻撃判定ID</param>
        /// <param name="data">着弾地点マーカーマスター</param>
        /// <returns>True = マスターデータを取得しました</returns>
        public bool TryGetMasterDataBySkillBulletId(int skillBulletId, out SkillCastMarkerMasterData data)
        {
            if (this.bulletIdMasterData.TryGetValue(skillBulletId, out data))
            {
                return true;
            }
            else
            {
                // A miss gives null rather than an empty marker, so callers must check the return
                // value before using data.
                data = null;
                return false;
            }
        }
    }

    /// <summary>
    /// スキル着弾地点マッピングマスターデータ.
    /// </summary>
    public class SkillCastMarkerMasterData : IFenlariaMasterData, ISkillMarkerMasterData
    {
        /// <summary>
        /// Field indexes of a row. The three file columns at indexes 3 to 5 all feed the files
        /// array, and the size columns at 6 to 8 feed both the single fields and the Size array.
        /// </summary>
        protected enum Column : byte
        {
            Id,
            Name,
            SkillBulletId,
            File,
            FileRed,
            FileBlue,
            SizeX,
            SizeY,
            SizeZ,
            Timer
        }

        /// <summary>
        /// ID.
        /// </summary>
        private readonly int id;

        /// <summary>
        /// スキル名.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// 攻撃判定ID.
        /// </summary>
        private readonly int skillBulletId;

        /// <summary>
        /// 着弾地点マーカー名.
        /// </summary>
        private readonly string[] files;

        /// <summary>
        /// X size.
        /// </summary>
        private readonly float sizeX;

        /// <summary>
        /// Y size.
        /// </summary>
        private readonly float sizeY;

        /// <summary>
        /// Z size.
        /// </summary>
        private readonly float sizeZ;

        /// <summary>
        /// Size array.
        /// </summary>
        private readonly float[] size;

        /// <summary>
        /// マーカー削除までの時間（秒）.
        /// </summary>
        private readonly float timer;
        /// <summary>
        /// ID.
        /// </summary>
        public int ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// スキル名.
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// 攻撃判定ID.
        /// </summary>
        public int SkillBulletID
        {
            get { return this.skillBulletId; }
        }

        /// <summary>
        /// 着弾地点マーカー名.
        /// </summary>
        public string[] Files
        {
            get { return this.files; }
        }

        /// <summary>
        /// 着弾地点マーカー名.
        /// </summary>
        public string File
        {
            // Returns slot 0 of files, which the constructor fills from the File column before it
            // writes the team-specific columns.
            get { return this.files[0]; }
        }

        /// <summary>
        /// 着弾地点マーカー赤名.
        /// </summary>
        public string FileRed
        {
            // Indexes files by the numeric value of the TeamType member, so the array layout
            // follows that enum's values rather than the column order.
            get { return this.files[(int)TeamType.Red]; }
        }

        /// <summary>
        /// 着弾地点マーカー青名.
        /// </summary>
        public string FileBlue
        {
            get { return this.files[(int)TeamType.Blue]; }
        }

        /// <summary>
        /// X size.
        /// </summary>
        public float SizeX
        {
            get { return this.sizeX; }
        }

        /// <summary>
        /// Y size.
        /// </summary>
        public float SizeY
        {
            get { return this.sizeY; }
        }

        /// <summary>
        /// Z size.
        /// </summary>
        public float SizeZ
        {
            get { return this.sizeZ; }
        }

        /// <summary>
        /// Size array.
        /// </summary>
        public float[] Size
        {
            get { return this.size; }
        }

        /// <summary>
        /// マーカー削除までの時間（秒）.
        /// </summary>
        public float Timer
        {
            get { return this.timer; }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SkillCastMarkerMasterData(string[] masterData)
        {
            try
            {
                // The array gets one slot per TeamType member. The Red and Blue writes below
                // therefore stay in range only while those members' numeric values are below the
                // member count. For example, with three members the valid indexes are 0 to 2.
                this.files = new string[Enum.GetValues(typeof(TeamType)).Length];

                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.skillBulletId = Utility.TryParseInt(masterData[(int)Column.SkillBulletId], 0);
                // This slot is written before the team columns. The two later writes go into the
                // slots numbered by their TeamType values.
                this.files[0] = masterData[(int)Column.File];
                this.files[(int)TeamType.Red] = masterData[(int)Column.FileRed];
                this.files[(int)TeamType.Blue] = masterData[(int)Column.FileBlue];
                this.sizeX = Utility.TryParseFloat(masterData[(int) Column.SizeX], 0);
                this.sizeY = Utility.TryParseFloat(masterData[(int) Column.SizeY], 0);
                this.sizeZ = Utility.TryParseFloat(masterData[(int) Column.SizeZ], 0);
                this.timer = Utility.TryParseFloat(masterData[(int)Column.Timer], 0);

                // The same three values are also kept as an array in X, Y, Z order, so Size[0]
                // equals SizeX. Size hands out this array itself, and changing its elements does
                // not change SizeX, SizeY or SizeZ, because those are separate float copies.
                this.size = new float[] { this.sizeX, this.sizeY, this.sizeZ };
            }
            catch (IndexOutOfRangeException e)
            {
                if (masterData.Length != 0)
                {
                    // Field 0 identifies the row in the message whenever the row has any fields at
                    // all.
                    throw new IndexOutOfRangeException(" SkillCastMarkerMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" SkillCastMarkerMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (masterData.Length != 0)
                {
                    // The original FormatException is kept as the inner exception, with field 0 or
                    // Empty added for context.
                    throw new FormatException(" SkillCastMarkerMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" SkillCastMarkerMasterData : Empty", e);
                }
            }
        }
    }
}
