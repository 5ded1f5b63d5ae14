/*
 * Builds one reward item record from a CSV row: its ID, the reward group it belongs to, the item
 * it gives, how many of that item, and its draw weight. All five cells are parsed as integers into
 * readonly fields. Short rows and unparsable cells are rethrown with the first cell, or with Empty
 * for an empty row.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// RewardItemMasterDataのclassを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// RewardItemMaster用のデータクラス
    /// </summary>
    public class RewardItemMasterData : IFenlariaMasterData
    {
        /// <summary> csv内での各項目の順序定義 </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Positions are 0 to 4, so a row needs at least five cells.
            /// </summary>
            Id,
            RewardItemGroupId,
            ItemId,
            Stack,
            /// <summary>
            /// Probability is a weight out of 10000, which RewardItemMaster sums per group and uses
            /// for weighted draws.
            /// </summary>
            Probability,
        }


        /// <summary> ID </summary>
        private readonly int id;
        /// <summary> ID </summary>
        public int ID { get { return id; } }
        /// <summary> 報酬グループID </summary>
        private readonly int rewardItemGroupId;
        /// <summary> 報酬グループID </summary>
        public int RewardItemGroupId { get { return rewardItemGroupId; } }
        /// <summary> アイテムID </summary>
        private readonly int itemId;
        /// <summary> アイテムID </summary>
        public int ItemId { get { return itemId; } }
        /// <summary> 個数 </summary>
        private readonly int stack;
        /// <summary> 個数 </summary>
        public int Stack { get { return stack; } }
        /// <summary> 割合 </summary>
        private readonly int probability;
        /// <summary> 割合 </summary>
        public int Probability { get { return probability; } }


        /// <summary>
        /// The error messages below name RewardItemGroupMasterData, so search for that text when
        /// tracing a load error from this class.
        /// </summary>
        public RewardItemMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(byte)Column.Id]);
                rewardItemGroupId = Utility.TryParseInt(masterData[(byte)Column.RewardItemGroupId]);
                itemId = Utility.TryParseInt(masterData[(byte)Column.ItemId]);
                stack = Utility.TryParseInt(masterData[(byte)Column.Stack]);
                probability = Utility.TryParseInt(masterData[(byte)Column.Probability]);
            }
            catch (IndexOutOfRangeException err)
            {
                // Checked first, since labelling the message with masterData[0] would throw again
                // for an empty row.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" RewardItemGroupMasterData : Num Of Column Error " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new IndexOutOfRangeException(" RewardItemGroupMasterData : Num Of Column Error Empty", err);
                }
            }
            catch (FormatException err)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" RewardItemGroupMasterData : " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new FormatException(" RewardItemGroupMasterData : Empty", err);
                }
            }
        }
    }
}
