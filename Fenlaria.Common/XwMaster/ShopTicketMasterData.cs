/*
 * Parses one shop ticket row into its ID and Num, skipping the Name column. Index or format errors
 * are rethrown with the row's id text.
 */
using System;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// ショップチケットのマスタData。
    /// </summary>
    public class ShopTicketMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Members give the CSV column indexes Id 0, Name 1 and Num 2, so a row needs three
        /// columns. For example, "5,Pack,3" gives ID 5 and Num 3.
        /// </summary>
        enum Column : byte
        {
            Id,
            Name,
            Num,
        };


        public int ID { get { return id; } }
        public int Num { get { return num; } }

        private readonly int id;
        private readonly int num;


        public ShopTicketMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.num = Utility.TryParseInt(masterData[(byte)Column.Num], 0);
            }
            catch (IndexOutOfRangeException oe)
            {
                // An empty row has no id text to quote, so a fixed message is used; otherwise the
                // first column is appended.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" ShopTicketMasterData : Num Of Column Error " + masterData[0], oe);
                }
                else
                {
                    throw new IndexOutOfRangeException(" ShopTicketMasterData : Num Of Column Error Empty", oe);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" ShopTicketMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" ShopTicketMasterData : Empty", fe);
                }
            }
        }
    }
}
