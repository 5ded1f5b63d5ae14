/*
 * Defines the particle alias master: a singleton AliasParticleMaster that supplies the
 * FenlariaMaster base with the file name alias_particles.csv and a dictionary factory, and
 * AliasParticleMasterData, which reads one split CSV row into an ID and an alias word. Count
 * reports how many entries the base's masterData dictionary holds.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// 助詞エイリアスマスタ
    /// </summary>
    public sealed class AliasParticleMaster : FenlariaMaster<AliasParticleMasterData>
    {
        /// <summary>
        /// CSVファイル名
        /// </summary>
        public override string Filename { get { return "alias_particles.csv"; } }
        /// <summary>
        /// インスタンス
        /// </summary>
        public static AliasParticleMaster Instance { get { return instance; } }
        /// <summary>
        /// インスタンスの作成
        /// </summary>
        private static readonly AliasParticleMaster instance = new AliasParticleMaster();

        /// <summary>
        /// 件数取得
        /// </summary>
        public int Count { get { return masterData.Count; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AliasParticleMaster() { }

        /// <summary>
        /// 与えられたKeyとValueの型からディクショナリの作成
        /// </summary>
        /// <returns>TKey, TValue のディクショナリ</returns>
        protected override Dictionary<int, AliasParticleMasterData> createMasterData()
        {
            // Returns a new empty dictionary on every call rather than a shared one.
            return new Dictionary<int, AliasParticleMasterData>();
        }
    }

    #region データクラス []
    public class AliasParticleMasterData : IFenlariaMasterData
    {
        protected enum Column : byte
        {
            Id = 0,       //ID
            Word = 1,      //言葉エイリアス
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
        public AliasParticleMasterData(string[] masterData)
        {
            try
            {
                // Column 0 must hold the ID and column 1 the word; a row with only one cell fails
                // on the next line and is rethrown below.
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                word = masterData[(int)Column.Word];
            }
            catch (IndexOutOfRangeException e)
            {
                // The rethrown message carries the first cell so the faulty row can be located;
                // the original exception stays as InnerException.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" AliasParticleMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    // An empty row cannot supply masterData[0], hence the fixed Empty text.
                    throw new IndexOutOfRangeException(" AliasParticleMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException fe)
            {
                // A FormatException raised while reading the row is rewrapped the same way, with
                // the first cell or Empty in the message.
                if (masterData.Length != 0)
                {
                    throw new FormatException(" AliasParticleMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" AliasParticleMasterData : Empty", fe);
                }
            }
        }
    }
    #endregion [ データクラス ]
}
