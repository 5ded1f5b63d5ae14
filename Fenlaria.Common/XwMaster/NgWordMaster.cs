/*
 * Loads NG word rows through the base loader, then copies every row's Name into a plain string
 * array that callers read through Words. The array is rebuilt only when the base load returns
 * true; otherwise Words keeps the array from the previous load, which starts out empty.
 */
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// NgWordMasterのクラスを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// SCMのマスタデータを担当するクラス
    /// </summary>
    public sealed class NgWordMaster : FenlariaMaster<NgWordMasterData>
    {
        /// <summary> ファイル名を取得 </summary>
        public override string Filename { get { return "xw_ng_words.csv"; } }


        /// <summary> シングルトンインスタンス管理変数 </summary>
        private static readonly NgWordMaster instance = new NgWordMaster();
        /// <summary> インスタンス取得 </summary>
        public static NgWordMaster Instance { get { return instance; } }


        /// <summary> NGワード文字列配列 </summary>
        public string[] Words { get { return words; } }
        /// <summary> NGワード文字列配列の実体 </summary>
        private string[] words = new string[0];


        private NgWordMaster() : base()
        {
        }


        protected override Dictionary<int, NgWordMasterData> createMasterData()
        {
            return new Dictionary<int, NgWordMasterData>();
        }


        public override bool ReadMasterData(string filePath)
        {
            if(base.ReadMasterData(filePath))
            {
                // Sized to masterData.Count and filled in the dictionary's enumeration order, so
                // word positions carry no meaning.
                words = new string[masterData.Count];
                int count = 0;

                foreach (NgWordMasterData itr in masterData.Values)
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
