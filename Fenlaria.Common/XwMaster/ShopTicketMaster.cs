/*
 * Singleton master for shop tickets read from xw_shop_tickets.csv. ReadMasterData fills the
 * class's own masterData field with ShopTicketMasterData rows keyed by ID, and the
 * TryGetMasterData override reads that same field. The two must stay paired if either changes.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// ショップチケットのマスタ。
    /// </summary>
    public sealed class ShopTicketMaster : FenlariaMaster< ShopTicketMasterData
    >
    {
        static readonly ShopTicketMaster instance = new ShopTicketMaster();

        /// <summary>
        /// Tickets are stored in this own dictionary, which hides the base one; lookups go through
        /// the override below.
        /// </summary>
        Dictionary<int, ShopTicketMasterData> masterData = new Dictionary<int, ShopTicketMasterData>();

        /// <summary>
        /// マスタのファイル名。
        /// </summary>
        public override string Filename { get { return "xw_shop_tickets.csv"; } }

        /// <summary>
        /// マスタのインスタンス。
        /// </summary>
        public static ShopTicketMaster Instance { get { return instance; } }

        ShopTicketMaster()
        { }

        /// <summary>
        /// マスタデータを格納するための辞書データを生成する。
        /// </summary>
        /// <returns>格納用のDictionaryインスタンス。</returns>
        protected override Dictionary<int, ShopTicketMasterData> createMasterData()
        {
            return new Dictionary<int, ShopTicketMasterData>();
        }

        /// <summary>
        /// Replaces the base read entirely and does not call it.
        /// </summary>
        public override bool ReadMasterData(string filePath)
        {
            // The dictionary is replaced before the file is read, so a failed conversion returns
            // false with no tickets left.
            this.masterData = createMasterData();
            masterData.Clear();
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                foreach (string[] data in dic.Values)
                {
                    ShopTicketMasterData sData = new ShopTicketMasterData(data);
                    try
                    {
                        // A repeated ID makes Add throw; it is rethrown with the full type name
                        // and the ID, e.g. "Fenlaria.Common.XwMaster.ShopTicketMasterData Key
                        // overlaps.5".
                        masterData.Add(sData.ID, sData);
                    }
                    catch (ArgumentException ae)
                    {
                        //明確にキーが被ってることをメッセージに含める
                        throw new ArgumentException(typeof(ShopTicketMasterData) + " Key overlaps." + sData.ID, ae);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// マスタデータを取得する。
        /// </summary>
        /// <param name="id">対象のマスタID。</param>
        /// <param name="data">データ。</param>
        /// <returns>データがあるかどうか。</returns>
        public override bool TryGetMasterData(int id, out ShopTicketMasterData data)
        {
            // Returns false, with data null, for an unknown id.
            if (masterData.TryGetValue(id, out data))
            {
                return true;
            }
            data = null;
            return false;
        }
    }
}
