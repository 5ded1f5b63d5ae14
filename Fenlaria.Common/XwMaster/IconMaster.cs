/*
 * Holds icon records loaded from their CSV file as a singleton, keyed by integer through the
 * dictionary that createMasterData supplies to the shared base loader; it adds no lookups of its
 * own.
 */
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// IconMasterのクラスを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// アイコン
    /// </summary>
    public sealed class IconMaster : FenlariaMaster<IconMasterData>
    {
        /// <summary> ファイル名を取得 </summary>
        public override string Filename { get { return "xw_icons.csv"; } }


        /// <summary> シングルトンインスタンス管理変数 </summary>
        private static readonly IconMaster instance = new IconMaster();
        /// <summary> インスタンス取得 </summary>
        public static IconMaster Instance { get { return instance; } }


        /// <summary>
        /// Private so Instance is the only way to reach the class.
        /// </summary>
        private IconMaster() : base()
        {
        }


        protected override Dictionary<int, IconMasterData> createMasterData()
        {
            return new Dictionary<int, IconMasterData>();
        }
    }
}
