/*
 * Singleton master of battle result rewards, loaded from xw_reward_battle_results.csv. Besides the
 * ID map, ReadMasterData indexes each row by battle field id, then battle result, then battle
 * rank. TryGetMasterData looks rewards up through that index, with a fallback at each level. Its
 * rows resolve BattleResultMaster and RewardBattleResultItemGroupSetMaster while they are built,
 * so both must be read before this one.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 報酬対象フィールドマスタ。
    /// </summary>
    public sealed class RewardBattleResultMaster : FenlariaMaster< RewardBattleResultMasterData
    >
    {
        static readonly RewardBattleResultMaster instance = new RewardBattleResultMaster();

        // スコアによるアイテム報酬
        Dictionary<int, Dictionary<BattleResult, Dictionary<BattleRank, RewardBattleResultMasterData>>> categorizedDic = new Dictionary<int, Dictionary<BattleResult, Dictionary<BattleRank, RewardBattleResultMasterData>>>();

        /// <summary>
        /// マスタのファイル名。
        /// </summary>
        public override string Filename { get { return "xw_reward_battle_results.csv"; } }

        /// <summary>
        /// マスタのインスタンス。
        /// </summary>
        public static RewardBattleResultMaster Instance { get { return instance; } }

        RewardBattleResultMaster()
        { }

        /// <summary>
        /// マスタデータを格納するための辞書データを生成する。
        /// </summary>
        /// <returns>格納用のDictionaryインスタンス。</returns>
        protected override Dictionary<int, RewardBattleResultMasterData> createMasterData()
        {
            return new Dictionary<int, RewardBattleResultMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            // Cleared before reading, so a failed conversion returns false with an empty index.
            categorizedDic.Clear();
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (string[] masterData in dic.Values)
                {
                    RewardBattleResultMasterData data = new RewardBattleResultMasterData(masterData);
                    try
                    {
                        // Add throws both for a repeated row ID and for a second row on the same
                        // field, result and rank. Both cases are reported as a key overlap with
                        // the row's ID.
                        addMasterData(data);
                    }
                    catch (ArgumentException ae)
                    {
                        //明確にキーが被ってることをメッセージに含める
                        throw new ArgumentException("RewardBattleResultMasterData Key overlaps." + data.ID, ae);
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Stores the row by ID and in categorizedDic, the index from battle field id to
        /// BattleResult to BattleRank that only TryGetMasterData reads.
        /// </summary>
        private void addMasterData(RewardBattleResultMasterData data)
        {
            masterData.Add(data.ID, data);
            Dictionary<BattleResult, Dictionary<BattleRank, RewardBattleResultMasterData>> battleResultDic;
            if (!categorizedDic.TryGetValue(data.BattleFieldId, out battleResultDic))
            {
                battleResultDic = new Dictionary<BattleResult, Dictionary<BattleRank, RewardBattleResultMasterData>>();
                categorizedDic.Add(data.BattleFieldId, battleResultDic);
            }
            // A row is indexed once per result its battle result entry lists. For example, an
            // entry covering Win and Draw puts the row under [field][Win][rank] and
            // [field][Draw][rank].
            foreach (BattleResult battleResult in data.BattleResult.ResultList)
            {
                Dictionary<BattleRank, RewardBattleResultMasterData> rankDic;
                if (!battleResultDic.TryGetValue(battleResult, out rankDic))
                {
                    rankDic = new Dictionary<BattleRank, RewardBattleResultMasterData>();
                    battleResultDic.Add(battleResult, rankDic);
                }
                rankDic.Add(data.BattleRank, data);
            }
        }

        public bool TryGetMasterData(int battleFieldId, BattleResult result, BattleRank rank, out RewardBattleResultMasterData data)
        {
            data = null;

            Dictionary<BattleResult, Dictionary<BattleRank, RewardBattleResultMasterData>> battleResultDic;
            // Field id 0 is the fallback table when the requested field has none.
            if (!categorizedDic.TryGetValue(battleFieldId, out battleResultDic) && !categorizedDic.TryGetValue(0, out battleResultDic))
            {
                return false;
            }
            Dictionary<BattleRank, RewardBattleResultMasterData> rewardArrayListDic;
            // Each fallback applies only inside the table already chosen. If field 5 exists but
            // lacks both this result and Undefined, the lookup fails rather than trying field 0.
            if (!battleResultDic.TryGetValue(result, out rewardArrayListDic) && !battleResultDic.TryGetValue(BattleResult.Undefined, out rewardArrayListDic))
            {
                return false;
            }
            // With no entry for the rank, the BattleRank.Undefiend entry is used; data is left
            // null when both miss.
            if (!rewardArrayListDic.TryGetValue(rank, out data) && !rewardArrayListDic.TryGetValue(BattleRank.Undefiend, out data))
            {
                return false;
            }
            return true;
        }
    }
}
