/*
 * Defines the word alias master: a singleton AliasWordMaster that hands the FenlariaMaster base
 * the file name alias_words.csv and a dictionary factory, and AliasWordMasterData, which builds an
 * ID and an alias word from one split CSV row. Count returns the size of the base's masterData
 * dictionary, which is 0 until rows have been stored.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// 言葉エイリアスマスタ
    /// </summary>
    public sealed class AliasWordMaster : FenlariaMaster<AliasWordMasterData>
    {
        /// <summary>
        /// CSVファイル名
        /// </summary>
        public override string Filename { get { return "alias_words.csv"; } }
        /// <summary>
        /// インスタンス
        /// </summary>
        public static AliasWordMaster Instance { get { return instance; } }
        /// <summary>
        /// インスタンスの作成
        /// </summary>
        private static readonly AliasWordMaster instance = new AliasWordMaster();

        /// <summary>
        /// 件数取得
        /// </summary>
        public int Count { get { return masterData.Count; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AliasWordMaster() { }

        /// <summary>
        /// 与えられたKeyとValueの型からディクショナリの作成
        /// </summary>
        /// <returns>TKey, TValue のディクショナリ</returns>
        protected override Dictionary<int, AliasWordMasterData> createMasterData()
        {
            // A fresh empty dictionary each time; no entries are shared between calls.
            return new Dictionary<int, AliasWordMasterData>();
        }
    }

    #region データクラス []
    public class AliasWordMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Array positions in the split row: ID at 0, the alias word at 1.
        /// </summary>
        protected enum Column : byte
        {
            Id = 0,     // ID
            Word = 1,   // 言葉エイリアス
        }

        private readonly int id;
        private readonly string word;

        /// <summary>
        /// id
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// 言葉エイリアス
        /// </summary>
        public string Word { get { return word; } }


        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="masterData">各要素文字列の配列</param>
        public AliasWordMasterData(string[] masterData)
        {
            try
            {
                // The word column is read after the ID, so a one-cell row gets its ID parsed and
                // then fails on the word.
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                word = masterData[(int)Column.Word];
            }
            catch (IndexOutOfRangeException e)
            {
                // A short row is reported with its first cell and the original exception as
                // InnerException, so the log points at the offending line.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" AliasWordMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    // Zero cells means there is no first cell to show, so the message ends in
                    // Empty.
                    throw new IndexOutOfRangeException(" AliasWordMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException fe)
            {
                // Rewraps a FormatException with the same first-cell or Empty rule as above.
                if (masterData.Length != 0)
                {
                    throw new FormatException(" AliasWordMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" AliasWordMasterData : Empty", fe);
                }
            }
        }
    }
    #endregion [ データクラス ]
}
