/*
 * Builds one allowed-word record from a CSV row: the first cell is parsed as an integer ID and the
 * second is kept as the word text. Rows with fewer than two cells or a bad ID are rethrown with
 * the first cell, or with Empty for an empty row.
 */
using System;
using Fenlaria.Common.Master;

/// <summary>
/// OkWordMasterDataのclassを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// OkWordMaster用のデータクラス
    /// </summary>
    public class OkWordMasterData : IFenlariaMasterData
    {
        /// <summary> csv内での各項目の順序定義 </summary>
        protected enum Column : byte
        {
            /// <summary>
            /// Protected rather than private, so a derived class can read the same cell positions.
            /// </summary>
            Id,     // ID
            Name,   // 名前
        }


        /// <summary> ID </summary>
        private readonly int id;
        /// <summary> ID </summary>
        public int ID { get { return id; } }
        /// <summary> 名前 </summary>
        private readonly string name;
        /// <summary> 名前 </summary>
        public string Name { get { return name; } }


        public OkWordMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(byte)Column.Id]);
                name = masterData[(byte)Column.Name];
            }
            catch (IndexOutOfRangeException err)
            {
                // Tested first because masterData[0] would throw again for a row with no cells.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" OkWordMasterData:Num Of Column Error " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new IndexOutOfRangeException(" OkWordMasterData:Num Of Column Error Empty", err);
                }
            }
            catch (FormatException err)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" OkWordMasterData : " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new FormatException(" OkWordMasterData : Empty", err);
                }
            }
        }
    }
}
