/*
 * Turns one CSV row into an immutable icon record. The first cell is parsed as an integer ID, and
 * the next three are kept as strings for the name, asset path and file name. Short rows and
 * unparsable IDs are rethrown with the row's first cell, or with Empty for a row with no cells.
 */
using System;
using Fenlaria.Common.Master;

/// <summary>
/// IconMasterDataのclassを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// アイコン用データクラス
    /// </summary>
    public class IconMasterData : IFenlariaMasterData
    {
        /// <summary> csv内での各項目の順序定義 </summary>
        private enum Column : byte
        {
            /// <summary>
            /// The members give cell positions 0 to 3, so each row needs at least four cells.
            /// </summary>
            Id,
            Name,
            AssetPath,
            Filename,
        }


        /// <summary> ID </summary>
        private readonly int id;
        /// <summary> ID </summary>
        public int ID { get { return id; } }
        /// <summary> 名前 </summary>
        private readonly string name;
        /// <summary> 名前 </summary>
        public string Name { get { return name; } }
        /// <summary> アセットパス </summary>
        private readonly string assetPath;
        /// <summary> アセットパス </summary>
        public string AssetPath { get { return assetPath; } }
        /// <summary> ファイル名 </summary>
        private readonly string filename;
        /// <summary> ファイル名 </summary>
        public string Filename { get { return filename; } }


        public IconMasterData(string[] masterData)
        {
            try
            {
                // Only the ID is parsed, so a FormatException can come only from this line; the
                // three string cells are taken as they are.
                id = Utility.TryParseInt(masterData[(byte)Column.Id]);
                name = masterData[(byte)Column.Name];
                assetPath = masterData[(byte)Column.AssetPath];
                filename = masterData[(byte)Column.Filename];
            }
            catch (IndexOutOfRangeException err)
            {
                // Tested before indexing, because masterData[0] would throw again on an empty row.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" IconMasterData : Num Of Column Error " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new IndexOutOfRangeException(" IconMasterData : Num Of Column Error Empty", err);
                }
            }
            catch (FormatException err)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" IconMasterData : " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new FormatException(" IconMasterData : Empty", err);
                }
            }
        }
    }
}
