/*
 * Defines the affiliation force master: a singleton AffiliationForceMaster that gives the
 * FenlariaMaster base its CSV file name and a dictionary factory, and AffiliationForceMasterData,
 * which turns one CSV row, already split into strings, into an ID and a name. Rows are read by
 * fixed position, so the CSV must keep the ID in column 0 and the name in column 1; any further
 * columns are ignored. Parse errors are rethrown with the row's first cell in the message so a bad
 * line can be traced.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// 勢力マスタ
    /// </summary>
    public sealed class AffiliationForceMaster : FenlariaMaster<AffiliationForceMasterData>
    {
        /// <summary>
        /// CSVファイル名
        /// </summary>
        public override string Filename { get { return "affiliation_forces.csv"; } }
        /// <summary>
        /// インスタンス
        /// </summary>
        public static AffiliationForceMaster Instance { get { return instance; } }
        /// <summary>
        /// インスタンスの作成
        /// </summary>
        private static readonly AffiliationForceMaster instance = new AffiliationForceMaster();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AffiliationForceMaster() { }

        /// <summary>
        /// 与えられたKeyとValueの型からディクショナリの作成
        /// </summary>
        /// <returns>TKey, TValue のディクショナリ</returns>
        protected override Dictionary<int, AffiliationForceMasterData> createMasterData()
        {
            // Each call yields a new empty dictionary, so nothing from an earlier one is carried
            // into it.
            return new Dictionary<int, AffiliationForceMasterData>();
        }
    }

    #region データクラス []
    public class AffiliationForceMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Values are array indexes into the split row, so reordering these members or the CSV
        /// columns changes which cell each field reads.
        /// </summary>
        protected enum Column : byte
        {
            Id = 0,     // 勢力ID
            Name = 1,   // 名前
        }

        private readonly int id;
        private readonly string name;

        /// <summary>
        /// id
        /// </summary>
        public int ID { get { return id; } }
        /// <summary>
        /// 名前
        /// </summary>
        public string Name { get { return name; } }

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="masterData">各要素文字列の配列</param>
        public AffiliationForceMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                // The name cell is stored exactly as read, with no trimming or format replacement.
                name = masterData[(int)Column.Name];
            }
            catch (IndexOutOfRangeException e)
            {
                // Reached when the row has fewer than two cells; the message quotes the first
                // cell, which is normally the ID text, and the original exception is kept as the
                // inner one.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" AffiliationForceMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    // A zero-length row has no first cell to quote, so a fixed Empty message is
                    // used, because indexing masterData[0] here would throw again.
                    throw new IndexOutOfRangeException(" AffiliationForceMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" AffiliationForceMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" AffiliationForceMasterData : Empty", fe);
                }
            }
        }
    }
    #endregion [ データクラス ]
}
