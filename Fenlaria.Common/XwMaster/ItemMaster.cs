/*
 * Holds item records from their CSV file as a singleton keyed by integer ID, loaded through the
 * base class, and adds a membership check on that ID.
 */
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// XWシリーズのマスタデータを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// アイテムマスター
    /// </summary>
    public sealed class ItemMaster : FenlariaMaster<ItemMasterData>
    {
        /// <summary> ファイル名を取得 </summary>
        public override string Filename { get { return "xw_items.csv"; } }


        /// <summary> シングルトンインスタンス管理変数 </summary>
        private static readonly ItemMaster instance = new ItemMaster();
        /// <summary> インスタンス取得 </summary>
        public static ItemMaster Instance { get { return instance; } }


        private ItemMaster() : base()
        {
        }


        protected override Dictionary<int, ItemMasterData> createMasterData()
        {
            return new Dictionary<int, ItemMasterData>();
        }


        /// <summary>
        /// 指定のIDがマスターデータに存在するか
        /// </summary>
        public bool IsValidId(int id)
        {
            // Reads the current masterData, so the answer reflects whatever the most recent load
            // put there.
            return masterData.ContainsKey(id);
        }
    }
}
