/*
 * Holds battlefield definitions. BattleFieldMaster loads battle_fields.csv through the base
 * ReadMasterData, then adds one debug entry under int.MaxValue built by the int constructor of
 * BattleFieldMasterData; GetMasterDataList returns every entry sorted by ID from highest to
 * lowest. The string-array constructor reads thirteen columns, derives the maximum entrant count
 * and the logging flag, and looks up the matching BattleRuleMasterData, so BattleRuleMaster has to
 * be loaded before this master.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// 戦場マスタ
    /// </summary>
    public sealed class BattleFieldMaster : FenlariaMaster<BattleFieldMasterData>
    {
        /// <summary>
        /// CSVファイル名
        /// </summary>
        public override string Filename { get { return "battle_fields.csv"; } }
        /// <summary>
        /// インスタンス
        /// </summary>
        public static BattleFieldMaster Instance { get { return instance; } }
        /// <summary>
        /// インスタンスの作成
        /// </summary>
        private static readonly BattleFieldMaster instance = new BattleFieldMaster();

        /// <summary>
        /// 与えられたKeyとValueの型からディクショナリの作成
        /// </summary>
        /// <returns>TKey, TValue のディクショナリ</returns>
        protected override Dictionary<int, BattleFieldMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldMasterData>();
        }

        /// <summary>
        /// IDの降順に並びかえられた各要素ゲッターへの参照を取得する
        /// </summary>
        /// <returns>IDの降順に並びかえられた各要素ゲッターへの参照</returns>
        public List<BattleFieldMasterData> GetMasterDataList
        {
            get
            {
                // A new list is built on each get, so sorting or editing it leaves the dictionary
                // untouched; for example, IDs 1, 5 and 3 come back as 5, 3, 1.
                List<BattleFieldMasterData> ls = masterData.Values.ToList();
                ls.Sort((a, b) =>
                {
                    // Comparing b against a gives descending order, which puts the int.MaxValue
                    // debug entry first.
                    return b.ID - a.ID;
                });
                return ls;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private BattleFieldMaster() { }

        /// <summary>
        /// 読み込み後処理
        /// </summary>
        /// <returns>成否</returns>
        public override bool ReadMasterData(string filePath)
        {
            // The debug entry is added only after a successful base load; a failed load returns
            // false without it. If the CSV itself has a row with ID int.MaxValue, the Add throws
            // ArgumentException.
            if (base.ReadMasterData(filePath))
            {
                // IDの一番大きいデバッグ用データを追加する
                masterData.Add(int.MaxValue, new BattleFieldMasterData(int.MaxValue));
                return true;
            }
            return false;
        }
    }

    #region データクラス []
    public class BattleFieldMasterData : IFenlariaMasterData
    {
        protected enum Column : byte
        {
            Id = 0,           // 戦場ID
            Name = 1,         // 名前
            Info = 2,         // ステージ詳細情報
            Star = 3,         // ステージ星難易度
            MapId = 4,        // マップID
            BattleRuleId = 5, // バトルルールID
            NumOfTeamEntrant = 6, // 参戦チーム人数
            GameTime =  7,    // ゲーム制限時間
            SingleTeamFlag = 8, // 総数1チームかどうか
            Reserve = 9,      // 予約枠
            SideGaugeOffset = 10, // サイドゲージリセットしきい値(1/10000)
            GradeLimitFlag = 11, // 段位戦場制限フラグ
            ReEnterableFlag = 12, // 再入場可能かどうか
        }

        private readonly int id;           // 戦場ID
        private readonly string name;         // 名前
        private readonly string info;         // ステージ詳細情報
        private readonly int star;         // ステージ星難易度
        private readonly byte mapId;        // マップID
        private readonly BattleType battleType; // バトルルールID
        private readonly int numOfTeamEntrant; // 参戦チーム人数
        private readonly int gameTime;    // ゲーム制限時間
        private readonly int maxNumOfEntrant; // 参戦プレイヤー最大人数
        private readonly bool isSingleTeam;     // 総数一チームかどうかのフラグ
        private readonly int reserve;    // 予約枠
        private readonly int sideGaugeOffset; // サイドゲージオフセット値
        private readonly bool gradeLimitFlag;   // ランクによる参加条件の制限フラグ
        private readonly bool reEnterableFlag;   // 再入場可能かどうかのフラグ
        /// <summary>
        /// Derived rather than read from a column: true whenever gameTime is nonzero.
        /// </summary>
        private readonly bool loggingFlag; // ロギング対象

        /// <summary>
        /// Resolved from BattleRuleMaster during construction; a row whose battle type has no rule
        /// fails to construct, and the debug entry leaves this null.
        /// </summary>
        private readonly BattleRuleMasterData battleRule; // バトルルールマスターデータ

        /// <summary>
        /// 戦場ID
        /// </summary>
        public int ID { get { return id; } }
        /// <summary>
        /// 戦場名
        /// </summary>
        public string Name { get { return name; } }
        /// <summary>
        /// ステージ詳細情報
        /// </summary>
        public string Info { get { return info; } }
        /// <summary>
        /// ステージ星難易度
        /// </summary>
        public int Star { get { return star; } }
        /// <summary>
        /// マップID
        /// </summary>
        public byte MapID { get { return mapId; } }
        /// <summary>
        /// バトルルールID
        /// </summary>
        public BattleType BattleType { get { return battleType; } }
        /// <summary>
        /// 参戦チーム人数
        /// </summary>
        public int NumOfTeamEntrant { get { return numOfTeamEntrant; } }
        /// <summary>
        /// ゲーム制限時間
        /// </summary>
        public int GameTime { get { return gameTime; } }
        /// <summary>
        /// 参戦プレイヤー最大人数
        /// </summary>
        public int MaxNumOfEntrant { get { return maxNumOfEntrant; } }
        /// <summary>
        /// 総数1チームかどうか
        /// </summary>
        public bool IsSingleTeam { get { return isSingleTeam; } }
        /// <summary>
        /// 予約枠（0で即時開始することを意味する）
        /// </summary>
        public int Reserve { get { return reserve; } }
        /// <summary>
        /// サイドゲージオフセット値
        /// </summary>
        public int SideGaugeOffset { get { return sideGaugeOffset; } }
        /// <summary>
        /// ランクによる参加条件の制限フラグ
        /// </summary>
        public bool GradeLimitFlag { get { return gradeLimitFlag; } }
        /// <summary>
        /// 即時開始戦場かどうかのフラグ
        /// </summary>
        public bool IsInstant { get { return reserve == 0; } }
        /// <summary>
        /// 再入場可能かどうかのフラグ
        /// </summary>
        public bool IsReEnterable { get { return reEnterableFlag; } }
        /// <summary>
        /// ロギング対象かどうか
        /// </summary>
        public bool IsLogging { get { return loggingFlag; } }

        /// <summary>
        /// バトルルール
        /// </summary>
        public BattleRuleMasterData BattleRule { get { return battleRule; } }

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="masterData">各要素文字列の配列</param>
        public BattleFieldMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);      // 戦場ID
                name = masterData[(int)Column.Name];                          // 名前
                info = Utility.ReplaceFormat(masterData[(int)Column.Info]);   // ステージ詳細情報
                star = Utility.TryParseInt(masterData[(int)Column.Star], 0);  // ステージ星難易度
                mapId = Utility.TryParseByte(masterData[(int)Column.MapId], 0); // マップID
                // The parsed int is narrowed to byte before the enum cast, so only its low eight
                // bits count; for example, 257 becomes 1.
                battleType = (BattleType)(byte)Utility.TryParseInt(masterData[(int)Column.BattleRuleId], 0); // バトルルールID
                numOfTeamEntrant = Utility.TryParseInt(masterData[(int)Column.NumOfTeamEntrant], 0); // 参戦チーム人数
                gameTime = Utility.TryParseInt(masterData[(int)Column.GameTime], 0); // ゲーム制限時間
                isSingleTeam = Utility.TryParseInt(masterData[(int)Column.SingleTeamFlag], 0) == 1; // 総数一チームか
                reserve = Utility.TryParseInt(masterData[(int)Column.Reserve], 0); // 予約枠
                sideGaugeOffset = Utility.TryParseInt(masterData[(int)Column.SideGaugeOffset], 0);
                gradeLimitFlag = Utility.TryParseInt(masterData[(int)Column.GradeLimitFlag], 0) == 1;
                reEnterableFlag = Utility.TryParseInt(masterData[(int)Column.ReEnterableFlag], 0) == 1;
                // A two-team field doubles the per-team count, so 6 per team gives 12, while a
                // single-team field with 6 gives 6.
                maxNumOfEntrant = (isSingleTeam) ? numOfTeamEntrant : numOfTeamEntrant * 2;

                // ロギング対象かどうか
                loggingFlag = (gameTime == 0) ? false : true;

                // The lookup key is the byte value of battleType. The plain Exception thrown here
                // is neither IndexOutOfRangeException nor FormatException, so it leaves the
                // constructor unchanged instead of passing through the handlers below.
                if (!BattleRuleMaster.Instance.TryGetMasterData((byte)battleType, out battleRule))
                {
                    throw new Exception("BattleFieldMasterData: BattleRule not found error. " + masterData[0]);
                }
            }
            catch (IndexOutOfRangeException e)
            {
                // Rows with fewer than thirteen cells end here, with the first cell quoted and the
                // original exception kept inside.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" BattleFieldMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" BattleFieldMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" BattleFieldMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" BattleFieldMasterData : Empty", fe);
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">戦場ID</param>
        public BattleFieldMasterData(int id)
        {
            // Sets fixed values for the entry that ReadMasterData adds under int.MaxValue. Fields
            // not assigned keep their defaults: info and battleRule are null, star is 0 and
            // gradeLimitFlag is false, so code reading BattleRule must allow null for this entry.
            this.id = id;
            name = "DebugBattleField";
            mapId = 6;
            battleType = BattleType.Tower;
            numOfTeamEntrant = 20;
            isSingleTeam = false;
            // 20 per team across two teams gives 40.
            maxNumOfEntrant = numOfTeamEntrant * 2;
            gameTime = 0;
            // A reserve of 1 makes IsInstant false; gameTime 0 with loggingFlag false follows the
            // same rule the CSV constructor applies.
            reserve = 1;
            sideGaugeOffset = 550;
            reEnterableFlag = false;
            loggingFlag = false;
        }
    }
    #endregion [ データクラス ]
}
