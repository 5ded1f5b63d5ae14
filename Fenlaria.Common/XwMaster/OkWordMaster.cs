/*
 * Loads allowed-word rows through the base loader, then copies every row's Name into a plain
 * string array that callers read through Words. The array is rebuilt only when the base load
 * returns true; otherwise Words keeps the array from the previous load, which starts out empty.
 */
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// OkWordMasterのクラスを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// SCMのマスタデータを担当するクラス
    /// </summary>
    public sealed class OkWordMaster : FenlariaMaster<OkWordMasterData>
    {
        /// <summary> ファイル名を取得 </summary>
        public override string Filename { get { return "xw_ok_words.csv"; } }


        /// <summary> シングルトンインスタンス管理変数 </summary>
        private static readonly OkWordMaster instance = new OkWordMaster();
        /// <summary> インスタンス取得 </summary>
        public static OkWordMaster Instance { get { return instance; } }


        /// <summary> 許可ワード文字列配列 </summary>
        public string[] Words { get { return words; } }
        /// <summary> 許可ワード文字列配列の実体 </summary>
        private string[] words = new string[0];


        private OkWordMaster() : base()
        {
        }


        protected override Dictionary<int, OkWordMasterData> createMasterData()
        {
            return new Dictionary<int, OkWordMasterData>();
        }


        public override bool ReadMasterData(string filePath)
        {
            if (base.ReadMasterData(filePath))
            {
                // Sized to masterData.Count and filled in the dictionary's enumeration order, so
                // word positions carry no meaning.
                words = new string[masterData.Count];
                int count = 0;

                foreach (OkWordMasterData itr in masterData.Values)
                {
                    words[count] = itr.Name;
                    ++count;
                }

                return true;
            }

            return false;
        }
    }
}
