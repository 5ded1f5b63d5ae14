/*
 * Builds one reward set record from a CSV row that links a login bonus to a reward item group. It
 * delegates both counting and drawing of rewards to RewardItemMaster using that group ID. The
 * group ID stays private, so callers reach the group only through NumOfRewardItem and
 * TryGetRandomMasterData. Rows that are short or fail parsing are rethrown with the first cell, or
 * with Empty for an empty row.
 */
using System;
using Fenlaria.Common.Master;

/// <summary>
/// LoginBonusRewardSetMasterDataのclassを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// LoginBonusRewardSetMaster用のデータクラス
    /// </summary>
    public class LoginBonusRewardSetMasterData : IFenlariaMasterData
    {
        /// <summary> csv内での各項目の順序定義 </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Cell positions are 0 to 4, with RewardItemGroupId in the fifth cell.
            /// </summary>
            Id,
            Name,
            LoginBonusId,
            Order,
            RewardItemGroupId,
        }


        /// <summary> ID </summary>
        private readonly int id;
        /// <summary> ID </summary>
        public int ID { get { return id; } }
        /// <summary> 名前 </summary>
        private readonly string name;
        /// <summary> 名前 </summary>
        public string Name { get { return name; } }
        /// <summary> ログインボーナスのID </summary>
        private readonly int loginBonusId;
        /// <summary> ログインボーナスのID </summary>
        public int LoginBonusId { get { return loginBonusId; } }
        /// <summary> 並ぶ順 </summary>
        private readonly int order;
        /// <summary> 並ぶ順 </summary>
        public int Order { get { return order; } }

        /// <summary> 抽選対象の報酬が幾つあるか </summary>
        public int NumOfRewardItem { get { return RewardItemMaster.Instance.GetNumOfRewardItem(rewardItemGroupId); } }

        /// <summary> 抽選グループ </summary>
        private readonly int rewardItemGroupId;


        /// <summary>
        /// All four numeric cells are parsed in one try block; the name cell is kept as text.
        /// </summary>
        public LoginBonusRewardSetMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(byte)Column.Id]);
                name = masterData[(byte)Column.Name];
                loginBonusId = Utility.TryParseInt(masterData[(byte)Column.LoginBonusId]);
                order = Utility.TryParseInt(masterData[(byte)Column.Order]);
                rewardItemGroupId = Utility.TryParseInt(masterData[(byte)Column.RewardItemGroupId]);
            }
            catch (IndexOutOfRangeException err)
            {
                // Empty rows are told apart because masterData[0] would throw again inside this
                // handler.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" LoginBonusRewardSetMasterData : Num Of Column Error " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new IndexOutOfRangeException(" LoginBonusRewardSetMasterData : Num Of Column Error Empty", err);
                }
            }
            catch (FormatException err)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" LoginBonusRewardSetMasterData : " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new FormatException(" LoginBonusRewardSetMasterData : Empty", err);
                }
            }
        }


        /// <summary>
        /// 報酬をランダム抽選する
        /// </summary>
        /// <param name="rand">抽選</param>
        /// <param name="rewardItemMaster">報酬アイテムのマスターデータ</param>
        /// <returns>False:存在しない</returns>
        public bool TryGetRandomMasterData(int rand, out RewardItemMasterData rewardItemMaster)
        {
            // The draw runs against RewardItemMaster's current group list, so that master must be
            // loaded before rewards are drawn. There, rand is read as a point from 0 to 9999. The
            // result is false with null when the group is unknown or rand falls past the group's
            // total weight.
            return RewardItemMaster.Instance.TryGetRandomMasterData(rewardItemGroupId, rand, out rewardItemMaster);
        }
    }
}
