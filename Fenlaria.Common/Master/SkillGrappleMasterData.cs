/*
 * Loads skill_grapples.csv into a singleton master that indexes each grapple definition by its row
 * ID and by the skill bullet ID tied to it. This lets code that holds a bullet ID find the
 * matching grapple. ReadMasterData reads the CSV itself and inserts each row into both
 * dictionaries, throwing when either key repeats. TryGetMasterDataBySkillBulletId answers lookups
 * from the bullet-ID map. Each row holds three times in seconds (total, attach and delay), the
 * attach point names and offset, the motion IDs for both sides and a blow pattern ID.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// グラップルマスター(共通).
    /// </summary>
    public class SkillGrappleMaster : FenlariaMaster<SkillGrappleMasterData>
    {
        /// <summary>
        /// Created eagerly. The private constructor keeps this as the only instance.
        /// </summary>
        private static readonly SkillGrappleMaster instance = new SkillGrappleMaster();

        public override string Filename
        {
            get { return "skill_grapples.csv"; }
        }

        /// <summary>
        /// インスタンス変数.
        /// </summary>
        public static SkillGrappleMaster Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Maps SkillBulletID to row, allowing one grapple per bullet ID. The loader enforces this
        /// by throwing on a repeat.
        /// </summary>
        protected Dictionary<int, SkillGrappleMasterData> bulletIdMasterData = new Dictionary<int, SkillGrappleMasterData>();

        private SkillGrappleMaster()
        {
        }

        /// <summary>
        /// マスターデータの作成.
        /// </summary>
        protected override Dictionary<int, SkillGrappleMasterData> createMasterData()
        {
            return new Dictionary<int, SkillGrappleMasterData>();
        }

        /// <summary>
        /// マスターデータの読み込み.
        /// </summary>
        /// <param name="filePath">ファイル名</param>
        /// <returns>読み込みが成功＝true</returns>
        public override bool ReadMasterData(string filePath)
        {
            // Both indexes are emptied before parsing: masterData by replacement and
            // bulletIdMasterData in place.
            this.masterData = this.createMasterData();
            this.masterData.Clear();
            this.bulletIdMasterData.Clear();

            //  マスターデータのCSVファイルを読み込み。
            Dictionary<int, string[]> csvData;
            // When the CSV conversion fails, the method returns false and leaves both maps empty.
            bool result = Utility.ConvertCSVToDictionary(filePath, out csvData);
            if (result)
            {
                //  行数分ループ。
                foreach (var data in csvData.Values)
                {
                    // Errors from parsing the row occur outside the try blocks and reach the
                    // caller unchanged.
                    SkillGrappleMasterData masterData = new SkillGrappleMasterData(data);
                    try
                    {
                        // The row is inserted here before the ID index, so a repeated bullet ID
                        // throws before the row is stored under its ID. Rows processed before any
                        // throw remain in both maps.
                        this.bulletIdMasterData.Add(masterData.SkillBulletID, masterData);
                    }
                    catch (ArgumentException exception)
                    {
                        throw new ArgumentException(typeof(SkillGrappleMasterData) + "SkillBulletID Key overlaps." + masterData.SkillBulletID, exception);
                    }
                    try
                    {
                        // A repeated row ID throws while the row is already present in
                        // bulletIdMasterData.
                        this.masterData.Add(masterData.ID, masterData);
                    }
                    catch (ArgumentException exception)
                    {
                        throw new ArgumentException(typeof(SkillGrappleMasterData) + " ID Key overlaps." + masterData.ID, exception);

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
        /// 攻撃判定情報からグラップル情報の読み込み.
        /// </summary>
        /// <param name="skillBulletId">スキルバレットID.</param>
        /// <param name="data">Data.</param>
        /// <returns>True = SkillGrappleMasterData get success</returns>
        public bool TryGetMasterDataBySkillBulletId(int skillBulletId, out SkillGrappleMasterData data)
        {
            if (this.bulletIdMasterData.TryGetValue(skillBulletId, out data))
            {
                return true;
            }
            else
            {
                // A miss gives null, so callers must test the return value before using data.
                data = null;
                return false;
            }
        }
    }

    /// <summary>
    /// グラップルマスターデータ.
    /// </summary>
    public class SkillGrappleMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// カラム定義.
        /// </summary>
        protected enum Column : byte
        {
            Id,         // ID.
            Name,       // 名前.
            /// <summary>
            /// This is index 2 in the file, even though the skillBulletId field is declared after
            /// the three time fields. Only the order of this enum decides which cell is read.
            /// </summary>
            SkillBulletId,  // スキル攻撃判定ID.
            /// <summary>
            /// The three times are read as floats from indexes 3 to 5, and nothing here checks how
            /// they relate to one another.
            /// </summary>
            TotalTime,   // グラップルが終わるまでの時間【秒】
            AttachTime,  // キャラが動かなくなるまでの時間【秒】
            DelayTime,   // 外力移動がかけられるまでの時間【秒】
            OffenseAttachNull,   // 攻撃側のアタッチ先.
            AttachOffsetX, // アタッチ先からのオフセットX軸.
            AttachOffsetY, // アタッチ先からのオフセットY軸.
            AttachOffsetZ, // アタッチ先からのオフセットZ軸.
            OffenseSkillMotionId,    // 攻撃側のスキルモーションID.
            DefenseAttachNull,      // 防御側のアタッチ先.
            DefenseSkillMotionId, // 防御側のスキルモーションID.
            /// <summary>
            /// This is the last column, at index 13, so a row needs at least 14 fields.
            /// </summary>
            SkillBlowPatternId,    // 吹っ飛ばしパターンID.
        }

        /// <summary>
        /// ID.
        /// </summary>
        private readonly int id;

        /// <summary>
        /// 名前.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// グラップルが終わるまでの時間【秒】.
        /// </summary>
        private readonly float totalTime;

        /// <summary>
        /// キャラが動かなくなるまでの時間【秒】.
        /// </summary>
        private readonly float attachTime;

        /// <summary>
        /// 外力移動がかけられるまでの時間【秒】.
        /// </summary>
        private readonly float delayTime;

        /// <summary>
        /// スキル攻撃判定ID.
        /// </summary>
        private readonly int skillBulletId;

        /// <summary>
        /// 攻撃側のアタッチ先.
        /// </summary>
        private readonly string offenseAttachNull;

        /// <summary>
        /// アタッチ先からのオフセットX軸.
        /// </summary>
        private readonly float attachOffsetX;

        /// <summary>
        /// アタッチ先かのオフセットY軸.
        /// </summary>
        private readonly float attachOffsetY;

        /// <summary>
        /// アタッチ先かのオフセットZ軸.
        /// </summary>
        private readonly float attachOffsetZ;

        /// <summary>
        /// 攻撃側のスキルモーション.
        /// </summary>
        private readonly int offenseSkillMotionId;

        /// <summary>
        /// 防御側のアタッチ先.
        /// </summary>
        private readonly string defenseAttachNull;

        /// <summary>
        /// 防御側のスキルモーション.
        /// </summary>
        private readonly int defenseSkillMotionId;

        /// <summary>
        /// 吹っ飛ばしパターンID.
        /// </summary>
        private readonly int skillBlowPatternId;

        /// <summary>
        /// ID.
        /// </summary>
        public int ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// 名前.
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// スキル攻撃判定ID.
        /// </summary>
        public int SkillBulletID
        {
            get { return this.skillBulletId; }
        }

        /// <summary>
        /// グラップルが終わるまでの時間【秒】.
        /// </summary>
        public float TotalTime
        {
            get { return this.totalTime; }
        }

        /// <summary>
        /// キャラが動かなくなるまでの時間【秒】.
        /// </summary>
        public float AttachTime
        {
            get { return this.attachTime; }
        }

        /// <summary>
        /// 外力移動がかけられるまでの時間【秒】.
        /// </summary>
        public float DelayTime
        {
            get { return this.delayTime; }
        }

        /// <summary>
        /// 攻撃側のアタッチ先.
        /// </summary>
        public string OffenseAttachNull
        {
            get { return this.offenseAttachNull; }
        }

        /// <summary>
        /// アタッチ先からのオフセットX軸.
        /// </summary>
        public float AttachOffsetX
        {
            get { return this.attachOffsetX; }
        }

        /// <summary>
        /// アタッチ先かのオフセットY軸.
        /// </summary>
        public float AttachOffsetY
        {
            get { return this.attachOffsetY; }
        }

        /// <summary>
        /// アタッチ先かのオフセットZ軸.
        /// </summary>
        public float AttachOffsetZ
        {
            get { return this.attachOffsetZ; }
        }

        /// <summary>
        /// 攻撃側のスキルモーションID.
        /// </summary>
        public int OffenseSkillMotionID
        {
            get { return this.offenseSkillMotionId; }
        }

        /// <summary>
        /// 防御側のアタッチ先.
        /// </summary>
        public string DefenseAttachNull
        {
            get { return this.defenseAttachNull; }
        }

        /// <summary>
        /// 防御側のスキルモーションID.
        /// </summary>
        public int DefenseSkillMotionID
        {
            get { return this.defenseSkillMotionId; }
        }

        /// <summary>
        /// 吹っ飛ばしパターンID.
        /// </summary>
        public int SkillBlowPatternID
        {
            get { return this.skillBlowPatternId; }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SkillGrappleMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                // The name is kept as raw text and plays no part in either index.
                this.name = masterData[(int)Column.Name];
                this.skillBulletId = Utility.TryParseInt(masterData[(int)Column.SkillBulletId], 0);
                this.totalTime = Utility.TryParseFloat(masterData[(int)Column.TotalTime], 0);
                this.attachTime = Utility.TryParseFloat(masterData[(int)Column.AttachTime], 0);
                this.delayTime = Utility.TryParseFloat(masterData[(int)Column.DelayTime], 0);
                // Both attach point names stay raw strings. The offset at indexes 7 to 9 sits
                // between them in the row.
                this.offenseAttachNull = masterData[(int)Column.OffenseAttachNull];
                this.attachOffsetX = Utility.TryParseFloat(masterData[(int)Column.AttachOffsetX], 0);
                this.attachOffsetY = Utility.TryParseFloat(masterData[(int)Column.AttachOffsetY], 0);
                this.attachOffsetZ = Utility.TryParseFloat(masterData[(int)Column.AttachOffsetZ], 0);
                // Motion IDs and the blow pattern ID are stored as plain ints. No other master is
                // consulted here, so unlike the bullet-set rows, nothing is resolved during
                // construction.
                this.offenseSkillMotionId = Utility.TryParseInt(masterData[(int)Column.OffenseSkillMotionId], 0);
                this.defenseAttachNull = masterData[(int)Column.DefenseAttachNull];
                this.defenseSkillMotionId = Utility.TryParseInt(masterData[(int)Column.DefenseSkillMotionId], 0);
                this.skillBlowPatternId = Utility.TryParseInt(masterData[(int)Column.SkillBlowPatternId], 0);
            }
            catch (IndexOutOfRangeException e)
            {
                if (masterData.Length != 0)
                {
                    // Field 0 identifies the row in the message unless the row is empty, in which
                    // case the Empty text is used.
                    throw new IndexOutOfRangeException(" SkillGrappleMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" SkillGrappleMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (masterData.Length != 0)
                {
                    // The original exception is kept as the inner exception, with field 0 or Empty
                    // added for context.
                    throw new FormatException(" SkillGrappleMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" SkillGrappleMasterData : Empty", e);
                }
            }
        }
    }
}
