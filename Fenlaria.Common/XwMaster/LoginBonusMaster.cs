/*
 * Loads login bonus rows, drops the disabled ones, and groups the rest by GroupId in Order
 * sequence, so callers can walk a group from its first entry to the next. ReadMasterData clears
 * both tables, files each row with addMasterData and then sorts every group. TryGetFirstMasterData
 * and TryGetNextMasterData read only those sorted lists. Each LoginBonusMasterData looks up its
 * reward sets while it is built, so LoginBonusRewardSetMaster must be loaded first; otherwise
 * every row ends up disabled and skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenlaria.Common.Master;

/// <summary>
/// XWシリーズのマスタデータを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// ログインボーナスマスター
    /// </summary>
    public sealed class LoginBonusMaster : FenlariaMaster<LoginBonusMasterData>
    {
        /// <summary> ファイル名を取得 </summary>
        public override string Filename { get { return "xw_login_bonuses.csv"; } }


        /// <summary> シングルトンインスタンス管理変数 </summary>
        private static readonly LoginBonusMaster instance = new LoginBonusMaster();
        /// <summary> インスタンス取得 </summary>
        public static LoginBonusMaster Instance { get { return instance; } }


        /// <summary>
        /// Maps GroupId to the enabled rows of that group, sorted ascending by Order once loading
        /// ends.
        /// </summary>
        private Dictionary<int, List<LoginBonusMasterData>> groupedDic = new Dictionary<int, List<LoginBonusMasterData>>();


        private LoginBonusMaster() : base()
        {
        }


        protected override Dictionary<int, LoginBonusMasterData> createMasterData()
        {
            return new Dictionary<int, LoginBonusMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            groupedDic.Clear();

            Dictionary<int, string[]> dataDic;

            if (Utility.ConvertCSVToDictionary(filePath, out dataDic))
            {
                // csvファイルの読み込み
                foreach (string[] masterList in dataDic.Values)
                {
                    LoginBonusMasterData insData = new LoginBonusMasterData(masterList);
                    try
                    {
                        addMasterData(insData);
                    }
                    catch (ArgumentException err)
                    {
                        // Raised when two enabled rows share an ID; disabled rows never reach
                        // masterData, so they cannot clash.
                        throw new ArgumentException("LoginBonusMasterData Key overlaps." + insData.ID, err);
                    }
                }

                // Sorting runs after all rows are in, so rows may appear in any order in the file.
                // List.Sort is unstable, so rows with equal Order have no fixed relative order.
                foreach (List<LoginBonusMasterData> list in groupedDic.Values)
                {
                    // グループ内のデータを並び替え
                    list.Sort((a, b) => { return a.Order - b.Order; });
                }

                return true;
            }

            return false;
        }


        private void addMasterData(LoginBonusMasterData data)
        {
            // Disabled rows, including those with no reward sets, are left out of both masterData
            // and the groups.
            if (data.DisableFlag)
            {
                return;
            }

            masterData.Add(data.ID, data);

            List<LoginBonusMasterData> list;

            if (!groupedDic.TryGetValue(data.GroupId, out list))
            {
                list = new List<LoginBonusMasterData>();
                groupedDic.Add(data.GroupId, list);
            }

            list.Add(data);
        }


        /// <summary>
        /// 指定グループの先頭データを取得
        /// </summary>
        /// <param name="group">指定グループ</param>
        /// <param name="data">先頭データ</param>
        /// <returns>False:存在しない</returns>
        public bool TryGetFirstMasterData(int group, out LoginBonusMasterData data)
        {
            List<LoginBonusMasterData> list;

            // Returns the lowest-Order row of the group.
            if (groupedDic.TryGetValue(group, out list) && 0 < list.Count)
            {
                data = list[0];
                return true;
            }

            data = null;
            return false;
        }


        /// <summary>
        /// 次のデータを取得
        /// </summary>
        /// <param name="group">指定グループ</param>
        /// <param name="currentOrder">現在のデータのOrder</param>
        /// <param name="data">次のデータ</param>
        /// <returns>False:存在しない</returns>
        public bool TryGetNextMasterData(int group, int currentOrder, out LoginBonusMasterData data)
        {
            List<LoginBonusMasterData> list;

            if (groupedDic.TryGetValue(group, out list) && 0 < list.Count)
            {
                // Picks the first row whose Order is above currentOrder and wraps to the first row
                // when none is. For example, with orders 1, 2 and 3, a currentOrder of 2 gives 3
                // and a currentOrder of 3 gives 1. The result is false only when the group is
                // unknown or empty.
                foreach (LoginBonusMasterData item in list)
                {
                    if (currentOrder < item.Order)
                    {
                        data = item;
                        return true;
                    }
                }

                data = list[0];
                return true;
            }

            data = null;
            return false;
        }
    }
}
