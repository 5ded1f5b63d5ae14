/*
 * Maps a battlefield layout to the layout that a chain moves on to.
 * BattleFieldLayoutChainSetMaster overrides ReadMasterData so that the flat masterData dictionary
 * is keyed by BattleFieldLayoutID rather than by the row's ID, and
 * TryGetMasterDataByBattleFieldLayoutID looks entries up by that key. Each layout can therefore
 * appear in only one row.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// 戦場レイアウト連鎖セットマスタ
    /// </summary>
    public sealed class BattleFieldLayoutChainSetMaster : FenlariaMaster<BattleFieldLayoutChainSetMasterData>
    {
        /// <summary>
        /// CSVファイル名
        /// </summary>
        public override string Filename { get { return "battle_field_layout_chain_sets.csv"; } }
        /// <summary>
        /// インスタンス
        /// </summary>
        public static BattleFieldLayoutChainSetMaster Instance { get { return instance; } }
        /// <summary>
        /// インスタンスの作成
        /// </summary>
        private static readonly BattleFieldLayoutChainSetMaster instance = new BattleFieldLayoutChainSetMaster();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private BattleFieldLayoutChainSetMaster() { }

        /// <summary>
        /// 与えられたKeyとValueの型からディクショナリの作成
        /// </summary>
        /// <returns>TKey, TValue のディクショナリ</returns>
        protected override Dictionary<int, BattleFieldLayoutChainSetMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldLayoutChainSetMasterData>();
        }

        /// <summary>
        /// CSVファイルからマスターデータを取得
        /// </summary>
        /// <param name="filePath">CSVファイルパス</param>
        /// <returns>成否</returns>
        public override bool ReadMasterData(string filePath)
        {
            // 初期化
            masterData = createMasterData();
            // The dictionary starts new on every call, so a second load drops rows from the first;
            // a failed conversion returns false with it empty.
            masterData.Clear();

            Dictionary<int, string[]> csvMasterData;
            if (Utility.ConvertCSVToDictionary(filePath, out csvMasterData))
            {
                // 読み込み
                foreach (string[] masterData in csvMasterData.Values)
                {
                    // The loop variable shadows the masterData field, so the add below names
                    // this.masterData to reach the dictionary.
                    BattleFieldLayoutChainSetMasterData data = new BattleFieldLayoutChainSetMasterData(masterData);

                    try
                    {
                        // The key is the layout ID, not ID: two rows with the same
                        // BattleFieldLayoutID make Add throw and end the load with that exception
                        // instead of false, while two rows that share an ID but have different
                        // layouts both load.
                        this.masterData.Add(data.BattleFieldLayoutID, data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(
                            typeof(BattleFieldLayoutChainSetMasterData) + " Key(BattleFieldLayoutID) overlaps." + data.BattleFieldLayoutID, e);
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// マスターデータを戦場レイアウトIDで取得
        /// </summary>
        /// <param name="battleFieldLayoutId">戦場レイアウトID</param>
        /// <param name="data">戦場レイアウト連鎖セットマスターデータ</param>
        /// <returns>取得できたらtrue、できなかったらfalse</returns>
        public bool TryGetMasterDataByBattleFieldLayoutID(int battleFieldLayoutId, out BattleFieldLayoutChainSetMasterData data)
        {
            // キー
            if (masterData.TryGetValue(battleFieldLayoutId, out data))
            {
                return true;
            }
            else
            {
                // TryGetValue already leaves data null on a miss; this assignment gives the same
                // result, and callers should rely on the return value.
                data = null;
                return false;
            }
        }
    }

    #region データクラス []
    /// <summary>
    /// 戦場レイアウト連鎖セットマスタデータ
    /// </summary>
    public class BattleFieldLayoutChainSetMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// 各列情報
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Positions 0 to 2 in the split row; ID is parsed, but only BattleFieldLayoutId serves
            /// as the dictionary key.
            /// </summary>
            ID,
            BattleFieldLayoutId,
            ChainBattleFieldLayoutId,
        }

        private readonly int id;
        private readonly int battleFieldLayoutId;
        private readonly int chainBattleFieldLayoutId;

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get { return id; } }
        /// <summary>
        /// 戦場レイアウトID
        /// </summary>
        public int BattleFieldLayoutID { get { return battleFieldLayoutId; } }
        /// <summary>
        /// 連鎖で遷移する戦場レイアウトID
        /// </summary>
        public int ChainBattleFieldLayoutID { get { return chainBattleFieldLayoutId; } }
        

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="masterData">各要素文字列の配列</param>
        public BattleFieldLayoutChainSetMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.ID], 0);
                battleFieldLayoutId = Utility.TryParseInt(masterData[(int)Column.BattleFieldLayoutId], 0);
                // For example, a row "7,3,4" gives ID 7, layout 3 and chain target 4, stored under
                // key 3.
                chainBattleFieldLayoutId = Utility.TryParseInt(masterData[(int)Column.ChainBattleFieldLayoutId], 0);
            }
            catch (IndexOutOfRangeException e)
            {
                // Rows with fewer than three cells land here; the first cell is quoted and the
                // original exception kept as InnerException.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" BattleFieldLayoutChainSetMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" BattleFieldLayoutChainSetMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" BattleFieldLayoutChainSetMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" BattleFieldLayoutChainSetMasterData : Empty", fe);
                }
            }
        }
    }
    #endregion [ データクラス ]
}
