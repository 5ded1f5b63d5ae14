/*
 * Singleton master for shop item rows from xw_shop_items.csv. It only supplies the file name and
 * an empty dictionary through createMasterData, leaving reading and ID lookup to the
 * FenlariaMaster base.
 */
using System.Collections.Generic;
using Fenlaria.Common.Master;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// ショップアイテムのマスタ。
    /// </summary>
    public sealed class ShopItemMaster : FenlariaMaster< ShopItemMasterData
    >
    {
        static readonly ShopItemMaster instance = new ShopItemMaster();

        /// <summary>
        /// マスタのファイル名。
        /// </summary>
        public override string Filename { get { return "xw_shop_items.csv"; } }

        /// <summary>
        /// マスタのインスタンス。
        /// </summary>
        public static ShopItemMaster Instance { get { return instance; } }

        ShopItemMaster()
        { }

        /// <summary>
        /// マスタデータを格納するための辞書データを生成する。
        /// </summary>
        /// <returns>格納用のDictionaryインスタンス。</returns>
        protected override Dictionary<int, ShopItemMasterData> createMasterData()
        {
            return new Dictionary<int, ShopItemMasterData>();
        }
    }
}
