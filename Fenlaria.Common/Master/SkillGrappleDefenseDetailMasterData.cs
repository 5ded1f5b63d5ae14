/*
 * Loads skill_grapple_defense_details.csv into a singleton master that indexes its rows both by
 * row ID and by the pair of grapple ID and character ID. ReadMasterData reads the CSV itself and
 * builds each row. It files each row into a two-level dictionary (grapple ID, then character ID,
 * then row) before adding it to masterData by ID. TryGetMasterData(grapple, character) walks both
 * levels and gives null when either key is missing. Each row holds the attach point on the
 * defending side and the X, Y, Z offset from that point.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// グラップル防御側の詳細情報(共通).
    /// </summary>
    public class SkillGrappleDefenseDetailMaster : FenlariaMaster<SkillGrappleDefenseDetailMasterData>
    {
        /// <summary> インスタンス変数 </summary>
        private static readonly SkillGrappleDefenseDetailMaster instance = new SkillGrappleDefenseDetailMaster();

        public override string Filename
        {
            get { return "skill_grapple_defense_details.csv"; }
        }

        public static SkillGrappleDefenseDetailMaster Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The outer key is SkillGrappleID and the inner key is CharacterID. Each pair may appear
        /// only once, and the loader enforces this by throwing.
        /// </summary>
        protected Dictionary<int, Dictionary<int, SkillGrappleDefenseDetailMasterData>> subMasterData = new Dictionary<int, Dictionary<int, SkillGrappleDefenseDetailMasterData>>();

        private SkillGrappleDefenseDetailMaster()
        {
        }

        /// <summary>
        /// マスターデータ作成.
        /// </summary>
        protected override Dictionary<int, SkillGrappleDefenseDetailMasterData> createMasterData()
        {
            return new Dictionary<int, SkillGrappleDefenseDetailMasterData>();
        }

        /// <summary>
        /// マスターデータの読み込みします。
        /// </summary>
        /// <param name="filePath">マスターデータ格納先ファイル名</param>
        /// <returns>true:読み込み成功 false:読み込み失敗</returns>
        public override bool ReadMasterData(string filePath)
        {
            // masterData is replaced and subMasterData is cleared in place, so both indexes start
            // empty before any row is read.
            this.masterData = this.createMasterData();
            this.masterData.Clear();
            this.subMasterData.Clear();

            //  マスターデータのCSVファイルを読み込み。
            Dictionary<int, string[]> csvData;
            // When the CSV conversion fails, the method returns false with both indexes empty.
            bool result = Utility.ConvertCSVToDictionary(filePath, out csvData);
            if (result)
            {
                //  行数分ループ。
                foreach (var data in csvData.Values)
                {
                    // The row is built outside the try blocks, so its column or format errors
                    // propagate unchanged.
                    SkillGrappleDefenseDetailMasterData masterData = new SkillGrappleDefenseDetailMasterData(data);
                    try
                    {
                        Dictionary<int, SkillGrappleDefenseDetailMasterData> chara2masterdata;

                        // The inner dictionary is created the first time a grapple ID appears. For
                        // example, rows (grapple 4, character 10) and (grapple 4, character 11)
                        // share one inner map that holds two keys.
                        if (!this.subMasterData.TryGetValue(masterData.SkillGrappleID, out chara2masterdata))
                        {
                            chara2masterdata = new Dictionary<int, SkillGrappleDefenseDetailMasterData>();
                            this.subMasterData.Add(masterData.SkillGrappleID, chara2masterdata);
                        }
                        // Dictionary.Add throws ArgumentException when a character ID repeats
                        // within the same grapple. The rewrapped message reports the grapple ID,
                        // not the character ID.
                        chara2masterdata.Add(masterData.CharacterID, masterData);
                    }
                    catch (ArgumentException exception)
                    {
                        throw new ArgumentException(typeof(SkillGrappleDefenseDetailMasterData) + "SkillGrappleID Key overlaps." + masterData.SkillGrappleID, exception);
                    }
                    try
                    {
                        // Row IDs must be unique as well. By the time a repeat throws here, the
                        // row is already stored in subMasterData.
                        this.masterData.Add(masterData.ID, masterData);
                    }
                    catch (ArgumentException exception)
                    {
                        throw new ArgumentException(typeof(SkillGrappleDefenseDetailMasterData) + " ID Key overlaps." + masterData.ID, exception);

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
        /// マスターデータをスキルIDとキャラIDで検索する.
        /// </summary>
        /// <param name="skillGrappleId">技ID</param>
        /// <param name="characterId">キャラID</param>
        /// <param name="data">結果</param>
        /// <returns>検索できたかどうか</returns>
        public bool TryGetMasterData(int skillGrappleId, int characterId, out SkillGrappleDefenseDetailMasterData data)
        {
            Dictionary<int, SkillGrappleDefenseDetailMasterData> chara2masterdata;
            // The inner lookup runs only if the grapple ID exists. When the outer lookup fails,
            // the inner TryGetValue never runs and data is still unassigned, which is why the
            // explicit null below is needed on every false path.
            if (this.subMasterData.TryGetValue(skillGrappleId, out chara2masterdata) && chara2masterdata.TryGetValue(characterId, out data))
            {
                return true;
            }
            data = null;
            return false;
        }
    }

    /// <summary>
    /// グラップル防御側の詳細情報マスターデータ.
    /// </summary>
    public class SkillGrappleDefenseDetailMasterData : IFenlariaMasterData
    {
        protected enum Column : byte
        {
            /// <summary>
            /// A row has seven fields, from Id at index 0 to AttachOffsetZ at index 6.
            /// </summary>
            Id,
            SkillGrappleId,
            CharacterId,
            DefenseAttachNull,
            AttachOffsetX,
            AttachOffsetY,
            AttachOffsetZ,
        }

        /// <summary>
        /// ID.
        /// </summary>
        private readonly int id;

        /// <summary>
        /// The grapple this row belongs to, and the first key of the two-level index.
        /// </summary>
        private readonly int skillGrappleId;

        /// <summary>
        /// The defending character, and the second key of the index; it is unique within one
        /// grapple.
        /// </summary>
        private readonly int characterId;

        /// <summary>
        /// 防御側のアタッチ先.
        /// </summary>
        private readonly string defenseAttachNull;

        /// <summary>
        /// 防御側アタッチ先からのオフセットX軸.
        /// </summary>
        private readonly float attachOffsetX;

        /// <summary>
        /// 防御側アタッチ先かのオフセットY軸.
        /// </summary>
        private readonly float attachOffsetY;

        /// <summary>
        /// 防御側アタッチ先かのオフセットZ軸.
        /// </summary>
        private readonly float attachOffsetZ;

        /// <summary>
        /// ID.
        /// </summary>
        public int ID
        {
            get { return this.id; }
        }

        public int SkillGrappleID
        {
            get { return this.skillGrappleId; }
        }

        public int CharacterID
        {
            get { return this.characterId; }
        }

        /// <summary>
        /// 防御側のアタッチ先.
        /// </summary>
        public string DefenseAttachNull
        {
            get { return this.defenseAttachNull; }
        }

        /// <summary>
        /// 防御側アタッチ先からのオフセットX軸.
        /// </summary>
        public float AttachOffsetX
        {
            get { return this.attachOffsetX; }
        }

        /// <summary>
        /// 防御側アタッチ先かのオフセットY軸.
        /// </summary>
        public float AttachOffsetY
        {
            get { return this.attachOffsetY; }
        }

        /// <summary>
        /// 防御側アタッチ先かのオフセットZ軸.
        /// </summary>
        public float AttachOffsetZ
        {
            get { return this.attachOffsetZ; }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SkillGrappleDefenseDetailMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.skillGrappleId = Utility.TryParseInt(masterData[(int)Column.SkillGrappleId], 0);
                this.characterId = Utility.TryParseInt(masterData[(int)Column.CharacterId], 0);
                // The attach point name is stored as raw text. The offsets that follow are X, Y, Z
                // floats read from indexes 4 to 6.
                this.defenseAttachNull = masterData[(int)Column.DefenseAttachNull];
                this.attachOffsetX = Utility.TryParseFloat(masterData[(int)Column.AttachOffsetX], 0);
                this.attachOffsetY = Utility.TryParseFloat(masterData[(int)Column.AttachOffsetY], 0);
                this.attachOffsetZ = Utility.TryParseFloat(masterData[(int)Column.AttachOffsetZ], 0);
            }
            catch (IndexOutOfRangeException e)
            {
                if (masterData.Length != 0)
                {
                    // Field 0 names the row in the message unless the row is empty.
                    throw new IndexOutOfRangeException(" SkillGrappleDefenseDetailMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" SkillGrappleDefenseDetailMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (masterData.Length != 0)
                {
                    // The original exception is kept as the inner exception.
                    throw new FormatException(" SkillGrappleDefenseDetailMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" SkillGrappleDefenseDetailMasterData : Empty", e);
                }
            }
        }
    }
}
