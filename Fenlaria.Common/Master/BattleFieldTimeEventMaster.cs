/*
 * Loads the battle field time event table and splits its rows into two lists sorted by Time. Rows
 * flagged IsRemaining go to one list in ascending order, and the rest go to another in descending
 * order. ReadMasterData clears both lists, lets the base class fill masterData, then partitions
 * and sorts, so the lists only ever hold rows from a read that succeeded. The two getters hand out
 * copies of these lists.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// 戦場演出マスタのマネージャー
    /// </summary>
    public class BattleFieldTimeEventMaster : FenlariaMaster<BattleFieldTimeEventMasterData>
    {
        /// <summary>
        /// マスタファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "battle_field_time_events.csv"; }
        }

        /// <summary>
        /// インスタンスを取得
        /// </summary>
        public static BattleFieldTimeEventMaster Instance
        {
            get
            {
                return instance;
            }
        }

        private static readonly BattleFieldTimeEventMaster instance = new BattleFieldTimeEventMaster();
        /// <summary>
        /// Rows with IsRemaining set, ascending by Time after a successful read.
        /// </summary>
        private List<BattleFieldTimeEventMasterData> remainingTimeMasterData = new List<BattleFieldTimeEventMasterData>();
        /// <summary>
        /// Rows without IsRemaining, descending by Time after a successful read.
        /// </summary>
        private List<BattleFieldTimeEventMasterData> elapsedTimeMasterData = new List<BattleFieldTimeEventMasterData>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BattleFieldTimeEventMaster () { }

        /// <summary>
        /// 辞書作成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, BattleFieldTimeEventMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldTimeEventMasterData> ();
        }
        
        public override bool ReadMasterData(string filePath)
        {
            // Clearing first means a failed read leaves both lists empty rather than holding rows
            // from an earlier load.
            remainingTimeMasterData.Clear ();
            elapsedTimeMasterData.Clear ();

            if (base.ReadMasterData (filePath)) {

                foreach (BattleFieldTimeEventMasterData data in masterData.Values) {

                    if (data.IsRemaining) {

                        remainingTimeMasterData.Add (data);

                    } else {

                        elapsedTimeMasterData.Add (data);
                    }
                }

                // Ascending order: Times 30, 10, 20 come out as 10, 20, 30. List.Sort is not
                // stable, so rows with equal Time keep no set order.
                remainingTimeMasterData.Sort (delegate (BattleFieldTimeEventMasterData x, BattleFieldTimeEventMasterData y) {
                    return x.Time.CompareTo (y.Time);
                });

                // The comparison arguments are swapped, which gives descending order: 30, 10, 20
                // become 30, 20, 10.
                elapsedTimeMasterData.Sort (delegate (BattleFieldTimeEventMasterData x, BattleFieldTimeEventMasterData y) {
                    return y.Time.CompareTo (x.Time);
                });

                return true;
            }

            return false;
        }

        public List<BattleFieldTimeEventMasterData> GetElapsedTimeMasterData ()
        {
            // A new list is returned, so a caller may add or remove items without changing the
            // cached order. The row objects themselves are shared.
            return new List<BattleFieldTimeEventMasterData> (elapsedTimeMasterData);
        }

        public List<BattleFieldTimeEventMasterData> GetRemainingTimeMasterData ()
        {
            return new List<BattleFieldTimeEventMasterData> (remainingTimeMasterData);
        }
    }
}
