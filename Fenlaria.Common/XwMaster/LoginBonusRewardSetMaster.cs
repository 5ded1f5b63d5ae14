/*
 * Loads login bonus reward set rows and indexes them both by their own ID and by the login bonus
 * they belong to, with each per-bonus list sorted by Order. ReadMasterData clears both tables,
 * adds every row through addMasterData, then sorts. TryGetMasterDataList hands a sorted list to
 * LoginBonusMasterData while that class is being built, which is why this master has to be loaded
 * before the login bonus master.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// LoginBonusRewardSetMasterのクラスを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// ログインボーナス報酬セットのマスター
    /// </summary>
    public sealed class LoginBonusRewardSetMaster : FenlariaMaster<LoginBonusRewardSetMasterData>
    {
        /// <summary> ファイル名を取得 </summary>
        public override string Filename { get { return "xw_login_bonus_reward_sets.csv"; } }

        
        /// <summary> シングルトンインスタンス管理変数 </summary>
        private static readonly LoginBonusRewardSetMaster instance = new LoginBonusRewardSetMaster();
        /// <summary> インスタンス取得 </summary>
        public static LoginBonusRewardSetMaster Instance { get { return instance; } }


        /// <summary>
        /// Maps LoginBonusId to its reward sets, ascending by Order after a load.
        /// </summary>
        private Dictionary<int, List<LoginBonusRewardSetMasterData>> loginBonusIdDic = new Dictionary<int, List<LoginBonusRewardSetMasterData>>();


        private LoginBonusRewardSetMaster()
            : base()
        {
        }


        protected override Dictionary<int, LoginBonusRewardSetMasterData> createMasterData()
        {
            return new Dictionary<int, LoginBonusRewardSetMasterData>();
        }


        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            // Both indexes are emptied up front, so a reload or a failed read leaves no rows from
            // an earlier file.
            loginBonusIdDic.Clear();

            Dictionary<int, string[]> dataDic;

            if (Utility.ConvertCSVToDictionary(filePath, out dataDic))
            {
                // csvファイルの読み込み
                foreach (string[] masterList in dataDic.Values)
                {
                    LoginBonusRewardSetMasterData insData = new LoginBonusRewardSetMasterData(masterList);
                    try
                    {
                        addMasterData(insData);
                    }
                    catch (ArgumentException err)
                    {
                        // Only a repeated ID fails here; several rows sharing a LoginBonusId are
                        // expected and go into one list.
                        throw new ArgumentException("LoginBonusRewardSetMasterData Key overlaps." + insData.ID, err);
                    }
                }

                foreach (List<LoginBonusRewardSetMasterData> itr in loginBonusIdDic.Values)
                {
                    itr.Sort((a, b) => { return a.Order - b.Order; });
                }

                return true;
            }

            return false;
        }


        private void addMasterData(LoginBonusRewardSetMasterData data)
        {
            masterData.Add(data.ID, data);

            List<LoginBonusRewardSetMasterData> list;

            if (!loginBonusIdDic.TryGetValue(data.LoginBonusId, out list))
            {
                list = new List<LoginBonusRewardSetMasterData>();
                loginBonusIdDic.Add(data.LoginBonusId, list);
            }

            list.Add(data);
        }


        /// <summary>
        /// ログインボーナスから設定リストを取得
        /// </summary>
        /// <param name="loginBonusId">探すログインボーナスのID</param>
        /// <param name="list">対象のリスト</param>
        /// <returns>取得結果 True 成功 False 失敗</returns>
        public bool TryGetMasterDataList(int loginBonusId, out List<LoginBonusRewardSetMasterData> list)
        {
            // The returned list is the one stored in the index, not a copy, so a caller's changes
            // to it show up in every later lookup.
            if (loginBonusIdDic.TryGetValue(loginBonusId, out list))
            {
                return true;
            }

            // On a miss, callers get an empty list instead of null, so they can iterate without a
            // check.
            list = new List<LoginBonusRewardSetMasterData>();
            return false;
        }
    }
}
