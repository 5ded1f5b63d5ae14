/*
 * Singleton over the achievement tab table read from xw_achievement_tabs.csv. It maps a tab id to
 * the tab's display name through the base class dictionary.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 実績機能タブリスト.csvからデータを読み込むマスタ。
    /// </summary>
    public sealed class AchievementTabMaster : Fenlaria.Common.Master.FenlariaMaster<AchievementTabMasterData>
    {
        private static readonly AchievementTabMaster instance = new AchievementTabMaster();

        /// <summary>
        /// CSVファイル名
        /// </summary>
        public override string Filename
        {
            get { return "xw_achievement_tabs.csv"; }
        }

        /// <summary>
        /// インスタンスを返す
        /// </summary>
        public static AchievementTabMaster Instance
        {
            get
            {
                return instance;
            }
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AchievementTabMaster() { }

        /// <summary>
        /// 辞書作成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, AchievementTabMasterData> createMasterData()
        {
            return new Dictionary<int, AchievementTabMasterData>();
        }

        /// <summary>
        ///  Idから表示用タブ名を返す
        /// </summary>
        public string GetDisplayName(int id)
        {
            AchievementTabMasterData data;
            // A missing id returns string.Empty, which a caller cannot tell apart from a tab whose
            // display name is empty.
            if (masterData.TryGetValue(id, out data))
            {
                return data.DisplayName;
            }
            return string.Empty;
        }

    }
}
