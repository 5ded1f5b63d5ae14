/*
 * Parses one CSV row linking a reward battle result id to a reward item group id, along with its
 * own row id. Index or format errors are rethrown with the row's first column in the message.
 * RewardBattleResultItemGroupSetMaster groups these rows by RewardBattleResultId.
 */
using System;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 報酬アイテムセットのマスタData。
    /// </summary>
    public class RewardBattleResultItemGroupSetMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Members give the CSV column indexes 0 to 2, so a row needs three columns. For example,
        /// "1,10,100" gives ID 1, RewardBattleResultId 10 and RewardItemGroupId 100.
        /// </summary>
        enum Column : byte
        {
            Id,
            RewardBattleResultId,
            RewardItemGroupId
        };

        public int ID { get { return id; } }
        public int RewardBattleResultId { get { return rewardBattleResultId; } }
        public int RewardItemGroupId { get { return rewardItemGroupId; } }

        private readonly int id;
        private readonly int rewardBattleResultId;
        private readonly int rewardItemGroupId;
        public RewardBattleResultItemGroupSetMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.rewardBattleResultId = Utility.TryParseInt(masterData[(byte)Column.RewardBattleResultId], 0);
                this.rewardItemGroupId = Utility.TryParseInt(masterData[(byte)Column.RewardItemGroupId], 0);
            }
            catch (IndexOutOfRangeException oe)
            {
                // An empty row has no first column to name, so a fixed text replaces it; otherwise
                // the id text is appended.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" RewardBattleResultItemGroupSetMasterData : Num Of Column Error " + masterData[0], oe);
                }
                else
                {
                    throw new IndexOutOfRangeException(" RewardBattleResultItemGroupSetMasterData : Num Of Column Error Empty", oe);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" RewardBattleResultItemGroupSetMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" RewardBattleResultItemGroupSetMasterData : Empty", fe);
                }
            }
        }
    }
}
