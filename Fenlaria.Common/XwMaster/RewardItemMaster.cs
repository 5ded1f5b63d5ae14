/*
 * Loads reward item rows, groups them by RewardItemGroupId, and draws one item from a group by
 * weighted lookup against a value from 0 to 9999. ReadMasterData clears both tables, adds each row
 * through addMasterData, then sorts each group by Probability and checks that the group's weights
 * add up to at most 10000. TryGetRandomMasterData, GetNumOfRewardItem and IsValidRewardItemGroupId
 * read those sorted groups, and LoginBonusRewardSetMasterData calls into this class with its group
 * ID.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// XWシリーズのマスタデータを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 報酬アイテムマスター
    /// </summary>
    public sealed class RewardItemMaster : FenlariaMaster<RewardItemMasterData>
    {
        /// <summary> ファイル名を取得 </summary>
        public override string Filename { get { return "xw_reward_items.csv"; } }


        /// <summary> シングルトンインスタンス管理変数 </summary>
        private static readonly RewardItemMaster instance = new RewardItemMaster();
        /// <summary> インスタンス取得 </summary>
        public static RewardItemMaster Instance { get { return instance; } }


        /// <summary>
        /// Maps group ID to its rows, ascending by Probability and then by ID after a load.
        /// </summary>
        private Dictionary<int, List<RewardItemMasterData>> rewardItemGroupDic = new Dictionary<int, List<RewardItemMasterData>>();


        private RewardItemMaster() : base()
        {
        }


        protected override Dictionary<int, RewardItemMasterData> createMasterData()
        {
            return new Dictionary<int, RewardItemMasterData>();
        }


        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            // Both tables start empty, so a failed read leaves no groups and every draw returns
            // false.
            rewardItemGroupDic.Clear();

            Dictionary<int, string[]> dataDic;

            if (Utility.ConvertCSVToDictionary(filePath, out dataDic))
            {
                // csvファイルの読み込み
                foreach (string[] masterList in dataDic.Values)
                {
                    addMasterData(new RewardItemMasterData(masterList));
                }

                foreach (KeyValuePair<int, List<RewardItemMasterData>> itr in rewardItemGroupDic)
                {
                    // グループ内のデータを並び替え
                    itr.Value.Sort((a, b) => {
                        // Ties on Probability fall back to ID, so the order, and with it which
                        // value picks which item, is the same on every load.
                        int result = a.Probability - b.Probability;

                        if (result == 0)
                        {
                            result = a.ID - b.ID;
                        }

                        return result; });

                    int totalProbability = 0;
                    foreach(RewardItemMasterData data in itr.Value)
                    {
                        totalProbability += data.Probability;
                    }

                    // A total below 10000 is allowed, but values at or above the total then draw
                    // nothing. Above 10000, loading stops with an exception naming the group.
                    if(10000 < totalProbability)
                    {
                        // Groupの合計が1万を越えていたらエラーを吐く
                        throw new Exception("Invalid total probability. GroupId=" + itr.Key + " Total=" + totalProbability);
                    }
                }

                return true;
            }

            return false;
        }


        private void addMasterData(RewardItemMasterData data)
        {
            try
            {
                masterData.Add(data.ID, data);
            }
            catch (ArgumentException err)
            {
                // Thrown before the row is grouped, so a repeated ID never adds a second entry to
                // a group.
                throw new ArgumentException("RewardItemMasterData Key overlaps." + data.ID, err);
            }

            List<RewardItemMasterData> list;

            if (!rewardItemGroupDic.TryGetValue(data.RewardItemGroupId, out list))
            {
                list = new List<RewardItemMasterData>();
                rewardItemGroupDic.Add(data.RewardItemGroupId, list);
            }

            list.Add(data);
        }


        /// <summary>
        /// グループから報酬リストを取得
        /// </summary>
        /// <param name="rewardItemGroupId">報酬のグループID</param>
        /// <param name="list">対象のリスト</param>
        /// <returns>取得結果 True 成功 False 失敗</returns>
        public bool TryGetMasterDataListByGroupId(int rewardItemGroupId, out List<RewardItemMasterData> list)
        {
            if(rewardItemGroupDic.TryGetValue(rewardItemGroupId, out list))
            {
                return true;
            }

            // An unknown group gives an empty list rather than null.
            list = new List<RewardItemMasterData>();
            return false;
        }


        /// <summary>
        /// 報酬IDをランダム抽選する
        /// </summary>
        /// <param name="rewardItemGroupId">抽選グループ</param>
        /// <param name="value">抽選（0-9999）</param>
        /// <param name="data">結果</param>
        /// <returns>抽選対象データがあったか</returns>
        public bool TryGetRandomMasterData(int rewardItemGroupId, int value, out RewardItemMasterData data)
        {
            List<RewardItemMasterData> list;

            if (TryGetMasterDataListByGroupId(rewardItemGroupId, out list))
            {
                int current = 0;

                // Walks the sorted rows, adding each Probability to a running total, and returns
                // the first row whose total exceeds value. For example, weights 1000, 3000 and
                // 6000 give the first row for 0 to 999, the second for 1000 to 3999 and the third
                // for 4000 to 9999. A row with Probability 0 adds nothing, so it is never chosen
                // for a value of 0 or more.
                foreach (RewardItemMasterData itr in list)
                {
                    current += itr.Probability;

                    if (value < current)
                    {
                        data = itr;
                        return true;
                    }
                }
            }

            // Reached for an unknown group, or when value is not below the group's total; for
            // example, value 9500 with weights summing to 9000.
            data = null;
            return false;
        }


        /// <summary>
        /// グループIDが合法か調べる
        /// </summary>
        /// <returns>True 探索可能</returns>
        public bool IsValidRewardItemGroupId(int rewardItemGroupId)
        {
            return rewardItemGroupDic.ContainsKey(rewardItemGroupId);
        }


        /// <summary>
        /// 指定のグループに何個報酬があるかを取得
        /// </summary>
        /// <param name="rewardItemGroupId">調べるグループID</param>
        /// <returns>報酬の数</returns>
        public int GetNumOfRewardItem(int rewardItemGroupId)
        {
            // Unknown groups count as zero rather than failing.
            if (rewardItemGroupDic.ContainsKey(rewardItemGroupId))
            {
                return rewardItemGroupDic[rewardItemGroupId].Count;
            }
            return 0;
        }
    }
}
