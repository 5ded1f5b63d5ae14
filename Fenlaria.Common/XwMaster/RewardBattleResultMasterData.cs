/*
 * Holds one battle result reward row: its battle field id, rank and battle result type, plus the
 * item group ids tied to its ID. The constructor parses the columns, then pulls the related
 * BattleResultMasterData and item group id list from their singleton masters, so those masters
 * must be loaded first. Index and format errors are rethrown with the row's id text.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 戦闘結果報酬のマスタData。
    /// </summary>
    public class RewardBattleResultMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Member order is the CSV column index, from Id at 0 to BattleRankId at 4, so a row needs
        /// five columns.
        /// </summary>
        enum Column : byte
        {
            Id,
            Name,
            BattleFieldId,
            BattleResultId,
            BattleRankId
        };

        public int ID { get { return id; } }
        public string Name { get { return name; } }
        public int BattleFieldId { get { return battleFieldId; } }
        public BattleRank BattleRank { get { return battleRank; } }
        public BattleResultMasterData BattleResult { get { return battleResultMasterData; } }
        public List<int> RewardItemGroupIdList { get { return rewardItemGroupIdList; } }

        private readonly int id;
        private readonly string name;
        private readonly int battleFieldId;
        private readonly int battleResultId;
        private readonly BattleRank battleRank;
        /// <summary>
        /// Resolved once in the constructor from BattleResultMaster by the BattleResultId column.
        /// Its ResultList decides which results RewardBattleResultMaster indexes this row under.
        /// </summary>
        private readonly BattleResultMasterData battleResultMasterData;
        private readonly List<int> rewardItemGroupIdList;
        public RewardBattleResultMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.name = masterData[(byte)Column.Name];
                this.battleFieldId = Utility.TryParseInt(masterData[(byte)Column.BattleFieldId], 0);
                this.battleResultId = Utility.TryParseInt(masterData[(byte)Column.BattleResultId], 0);
                // Narrowed to byte before the enum cast, so only the low eight bits of the parsed
                // number count.
                this.battleRank = (BattleRank)(byte)Utility.TryParseInt(masterData[(byte)Column.BattleRankId], 0);

                // 参照設定
                BattleResultMaster.Instance.TryGetMasterData(battleResultId, out this.battleResultMasterData);
                // Item groups are found by this row's own ID, taken as the reward battle result
                // id. The list is the one held by the group set master, not a copy.
                this.rewardItemGroupIdList = RewardBattleResultItemGroupSetMaster.Instance.GetRewardItemGroupIdList(id);
            }
            catch (IndexOutOfRangeException oe)
            {
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" RewardBattleResultMasterData : Num Of Column Error " + masterData[0], oe);
                }
                else
                {
                    throw new IndexOutOfRangeException(" RewardBattleResultMasterData : Num Of Column Error Empty", oe);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" RewardBattleResultMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" RewardBattleResultMasterData : Empty", fe);
                }
            }
        }
    }
}
