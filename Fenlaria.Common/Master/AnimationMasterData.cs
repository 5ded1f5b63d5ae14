/*
 * Holds the animation list, each entry an ID with a name, and provides GetAnimationName for other
 * masters. AnimationActSetMasterData and AnimationPackMasterData call it while their rows are
 * built, so this master's data has to be in place before theirs. Rows are read by position, with
 * the ID in column 0 and the name in column 1.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// アニメーションマスタ
    /// </summary>
    public sealed class AnimationMaster : FenlariaMaster<AnimationMasterData>
    {
        /// <summary>
        /// CSVファイル名
        /// </summary>
        public override string Filename { get { return "animations.csv"; } }
        /// <summary>
        /// インスタンス
        /// </summary>
        public static AnimationMaster Instance { get { return instance; } }
        /// <summary>
        /// インスタンスの作成
        /// </summary>
        private static readonly AnimationMaster instance = new AnimationMaster();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AnimationMaster() { }

        /// <summary>
        /// 与えられたKeyとValueの型からディクショナリの作成
        /// </summary>
        /// <returns>TKey, TValue のディクショナリ</returns>
        protected override Dictionary<int, AnimationMasterData> createMasterData()
        {
            return new Dictionary<int, AnimationMasterData>();
        }

        /// <summary>
        /// アニメーション名の取得
        /// </summary>
        /// <param name="id">アニメーションID</param>
        /// <returns>アニメーション名</returns>
        public string GetAnimationName(int id)
        {
            // Starts empty so that an unknown ID gives an empty string rather than null; for
            // example, if no row has ID 42, GetAnimationName(42) returns an empty string.
            string name = "";

            AnimationMasterData data;
            // Instance is the only object the private constructor allows, so this looks up the
            // same data that a call on this would.
            if (AnimationMaster.Instance.TryGetMasterData(id, out data))
            {
                name = data.Name;
            }

            return name;
        }
    }

    #region データクラス []
    /// <summary>
    /// アニメーションマスタデータ
    /// </summary>
    public class AnimationMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// アニメーション名
        /// </summary>
        public string Name { get { return name; } }

        /// <summary>
        /// 各行情報
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Values index the split row: ID is 0 and Name is 1.
            /// </summary>
            ID,
            Name,
        }

        /// <summary> ID </summary>
        private readonly int id;
        /// <summary> アニメーション名 </summary>
        private readonly string name;

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="masterData">各要素文字列の配列</param>
        public AnimationMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.ID], 0);
                // The name is kept exactly as it appears in the CSV cell; this is the string later
                // copied into act-set and pack rows.
                name = masterData[(int)Column.Name];
            }
            catch (IndexOutOfRangeException e)
            {
                // A row with fewer than two cells lands here; the first cell is quoted and the
                // original exception kept as InnerException.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" AnimationMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    // No cells at all, so a fixed Empty message replaces the quote.
                    throw new IndexOutOfRangeException(" AnimationMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" AnimationMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" AnimationMasterData : Empty", fe);
                }
            }
        }
    }
    #endregion [ データクラス ]
}
