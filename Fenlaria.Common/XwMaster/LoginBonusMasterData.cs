/*
 * Builds one login bonus record from a CSV row: ID, name, group, order and a disable flag, plus
 * the list of reward sets that LoginBonusRewardSetMaster holds for this ID. A row is treated as
 * disabled when its flag cell parses to 1 or when no reward sets exist for its ID. Bad rows are
 * rethrown with the first cell, or with Empty for an empty row.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// LoginBonusMasterDataのclassを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// LoginBonusMaster用のデータクラス
    /// </summary>
    public class LoginBonusMasterData : IFenlariaMasterData
    {
        /// <summary> csv内での各項目の順序定義 </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Cell positions are 0 to 4, so a row needs at least five cells.
            /// </summary>
            Id,
            Name,
            Group,
            Order,
            DisableFlag,
        }


        /// <summary> ID </summary>
        private readonly int id;
        /// <summary> ID </summary>
        public int ID { get { return id; } }
        /// <summary> 名前 </summary>
        private readonly string name;
        /// <summary> 名前 </summary>
        public string Name { get { return name; } }
        /// <summary> リスト内グループ </summary>
        private readonly int group;
        /// <summary> リスト内グループ </summary>
        public int GroupId { get { return group; } }
        /// <summary> 表示順 </summary>
        private readonly int order;
        /// <summary> 表示順 </summary>
        public int Order { get { return order; } }

        /// <summary> ディセーブルフラグ </summary>
        private readonly bool disableFlag;
        /// <summary> ディセーブルフラグ </summary>
        public bool DisableFlag { get { return disableFlag; } }

        /// <summary> 報酬リスト </summary>
        private readonly List<LoginBonusRewardSetMasterData> rewardSetList;
        /// <summary> 報酬リスト </summary>
        public List<LoginBonusRewardSetMasterData> RewardSetList { get { return rewardSetList; } }


        public LoginBonusMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(byte)Column.Id]);
                name = masterData[(byte)Column.Name];
                group = Utility.TryParseInt(masterData[(byte)Column.Group]);
                order = Utility.TryParseInt(masterData[(byte)Column.Order]);
                // Only the value 1 disables the row; 0, 2 or any other number leaves it enabled.
                disableFlag = (Utility.TryParseInt(masterData[(byte)Column.DisableFlag]) == 1);

                // Reads the reward set master at construction time, so that master must already be
                // loaded. On a miss, the out list is a new empty list rather than null, and the
                // row is disabled.
                if(!LoginBonusRewardSetMaster.Instance.TryGetMasterDataList(id, out rewardSetList))
                {
                    // 配布しない設定にする
                    disableFlag = true;
                }
            }
            catch (IndexOutOfRangeException err)
            {
                // Checked first, since naming the row by masterData[0] would throw again on an
                // empty row.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" LoginBonusMasterData : Num Of Column Error " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new IndexOutOfRangeException(" LoginBonusMasterData : Num Of Column Error Empty", err);
                }
            }
            catch (FormatException err)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" LoginBonusMasterData : " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new FormatException(" LoginBonusMasterData : Empty", err);
                }
            }
        }
    }
}
