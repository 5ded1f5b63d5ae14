/*
 * Groups skill invincible armor rows by skill id, so all rows for one skill can be fetched with a
 * single call. ReadMasterData starts a new grouping dictionary, lets the base class load
 * masterData, then appends each row to the list for its SkillID. TryGetSuperArmorSet reads only
 * from that grouping.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// スキル無敵アーマー設定マスター
    /// </summary>
    public sealed class SkillInvincibleArmorSetMaster : FenlariaMaster<SkillInvincibleArmorSetMasterData>
    {
        /// <summary>
        /// マスタファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "skill_invinciblearmor_sets.csv"; }
        }

        /// <summary>
        /// インスタンスを取得
        /// </summary>
        public static SkillInvincibleArmorSetMaster Instance
        {
            get
            {
                return instance;
            }
        }

        private static readonly SkillInvincibleArmorSetMaster instance = new SkillInvincibleArmorSetMaster();
        private Dictionary<int, List<SkillInvincibleArmorSetMasterData>> invincibleArmorSet = new Dictionary<int, List<SkillInvincibleArmorSetMasterData>> ();

        private SkillInvincibleArmorSetMaster ()
        {
        }

        protected override Dictionary<int, SkillInvincibleArmorSetMasterData> createMasterData ()
        {
            return new Dictionary<int, SkillInvincibleArmorSetMasterData> ();
        }

        public override bool ReadMasterData(string filePath)
        {
            // A new dictionary is created rather than cleared, so lists handed out from an earlier
            // read stay as they were. If the base read fails, the grouping stays empty.
            invincibleArmorSet = new Dictionary<int, List<SkillInvincibleArmorSetMasterData>> ();

            if (base.ReadMasterData (filePath)) {
                foreach (SkillInvincibleArmorSetMasterData masterData in base.masterData.Values) {
                    List<SkillInvincibleArmorSetMasterData> masterDataList;
                    // Rows with the same SkillID share one list, in the order masterData
                    // enumerates them. No sort is applied.
                    if (invincibleArmorSet.TryGetValue (masterData.SkillID, out masterDataList)) {
                        masterDataList.Add (masterData);
                    } else {
                        masterDataList = new List<SkillInvincibleArmorSetMasterData> ();
                        masterDataList.Add (masterData);
                        invincibleArmorSet.Add (masterData.SkillID, masterDataList);
                    }
                }
                return true;
            }
            return false;
        }

        public bool TryGetSuperArmorSet(int skillId, out List<SkillInvincibleArmorSetMasterData> list)
        {
            // The list returned is the one stored in the dictionary, so changes a caller makes to
            // it persist until the next read. A missing skill id gives false and null.
            if (invincibleArmorSet.TryGetValue (skillId, out list)) {
                return true;
            } else {
                list = null;
                return false;
            }
        }
    }
}
