/*
 * Singleton lookup from a skill id to its display name, read from skill_display_names.csv through
 * the FenlariaMaster base class and its int-keyed dictionary.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public class SkillDisplayNameMaster : FenlariaMaster<SkillDisplayNameMasterData>
    {
        private static readonly SkillDisplayNameMaster instance = new SkillDisplayNameMaster();

        /// <summary>
        /// マスタファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "skill_display_names.csv"; }
        }

        /// <summary>
        /// インスタンスを取得
        /// </summary>
        public static SkillDisplayNameMaster Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SkillDisplayNameMaster() { }

        /// <summary>
        /// 表示名を取得する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="displayName"></param>
        public bool GetDisplayName(int id, out string displayName)
        {
            // Set before the lookup, so on a missing id the out value is an empty string, not
            // null, alongside the false result.
            displayName = "";

            SkillDisplayNameMasterData masterData;

            if (!TryGetMasterData(id, out masterData))
            {
                return false;
            }

            // Name comes from the row found by the base class TryGetMasterData for this id.
            displayName = masterData.Name;

            return true;
        }

        /// <summary>
        /// 辞書作成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, SkillDisplayNameMasterData> createMasterData()
        {
            return new Dictionary<int, SkillDisplayNameMasterData>();
        }
    }
}
