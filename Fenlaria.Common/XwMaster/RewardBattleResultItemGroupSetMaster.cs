/*
 * Singleton master linking reward battle results to reward item groups, loaded from
 * xw_reward_battle_result_item_group_sets.csv. Each row is kept by its ID and also grouped into a
 * list of item group ids per reward battle result id, which GetRewardItemGroupIdList serves.
 * RewardBattleResultMasterData calls that method while it is being constructed, so this master has
 * to be read first.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 報酬アイテムセットのマスタ。
    /// </summary>
    public sealed class RewardBattleResultItemGroupSetMaster : FenlariaMaster< RewardBattleResultItemGroupSetMasterData
    >
    {
        static readonly RewardBattleResultItemGroupSetMaster instance = new RewardBattleResultItemGroupSetMaster();
        /// <summary>
        /// Maps each reward battle result id to its item group ids; rebuilt on each read.
        /// </summary>
        private Dictionary<int, List<int>> rewardBattleResultDic = new Dictionary<int, List<int>>();
        /// <summary>
        /// マスタのファイル名。
        /// </summary>
        public override string Filename { get { return "xw_reward_battle_result_item_group_sets.csv"; } }

        /// <summary>
        /// マスタのインスタンス。
        /// </summary>
        public static RewardBattleResultItemGroupSetMaster Instance { get { return instance; } }

        RewardBattleResultItemGroupSetMaster()
        { }

        /// <summary>
        /// マスタデータを格納するための辞書データを生成する。
        /// </summary>
        /// <returns>格納用のDictionaryインスタンス。</returns>
        protected override Dictionary<int, RewardBattleResultItemGroupSetMasterData> createMasterData()
        {
            return new Dictionary<int, RewardBattleResultItemGroupSetMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            // Cleared before reading, so a failed conversion returns false with both maps empty.
            rewardBattleResultDic.Clear();
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (string[] masterData in dic.Values)
                {
                    RewardBattleResultItemGroupSetMasterData data = new RewardBattleResultItemGroupSetMasterData(masterData);
                    try
                    {
                        addMasterData(data);
                    }
                    catch (ArgumentException ae)
                    {
                        //明確にキーが被ってることをメッセージに含める
                        throw new ArgumentException("RewardBattleResultItemGroupSetMasterData Key overlaps." + data.ID, ae);
                    }
                }

                return true;
            }
            return false;
        }

        private void addMasterData(RewardBattleResultItemGroupSetMasterData data)
        {
            // The row is added to masterData first, so a duplicate id throws before the index is touched.
            masterData.Add(data.ID, data);
            List<int> rewardItemGroup;
            if (!rewardBattleResultDic.TryGetValue(data.RewardBattleResultId, out rewardItemGroup))
            {
                rewardItemGroup = new List<int>();
                rewardBattleResultDic.Add(data.RewardBattleResultId, rewardItemGroup);
            }
            // Repeated group ids for one result are kept. For example, rows (1,10,100) and
            // (2,10,101) leave result 10 with [100, 101].
            rewardItemGroup.Add(data.RewardItemGroupId);
        }

        public List<int> GetRewardItemGroupIdList(int rewardBattleResultId)
        {
            List<int> rewardItemGroupIdList;
            if (rewardBattleResultDic.TryGetValue(rewardBattleResultId, out rewardItemGroupIdList))
            {
                // The stored list itself is returned, so callers share it. A later read clears the
                // map and builds new lists, leaving earlier callers with the old ones.
                return rewardItemGroupIdList;
            }
            // An unknown id yields a new empty list on each call.
            return new List<int>();
        }
    }
}
