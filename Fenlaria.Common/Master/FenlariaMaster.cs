/*
 * Base for ID-keyed master tables. A derived class names its CSV file and supplies an empty
 * dictionary. ReadMasterData turns each CSV row into a T through T's string[] constructor and
 * stores it under T.ID, replacing the previous contents. TryGetMasterData then answers lookups by
 * ID and returns false for an ID that is not present.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// マスタの基底クラス
    /// </summary>
    public abstract class FenlariaMaster<T> where T : IFenlariaMasterData
    {
        /// <summary>
        /// IDをキーとしたマスターデータ
        /// </summary>
        protected Dictionary<int, T> masterData;

        /// <summary>
        /// CSVファイル名
        /// </summary>
        public abstract string Filename { get; }

        protected FenlariaMaster()
        {
            masterData = createMasterData();
        }

        /// <summary>
        /// 与えられたKeyとValueの型からディクショナリの作成
        /// </summary>
        protected abstract Dictionary<int, T> createMasterData();

        /// <summary>
        /// CSVファイルを読み込み、各行からTを作成してIDで登録する
        /// </summary>
        public virtual bool ReadMasterData(string filePath)
        {
            // Reset before parsing, so a second load does not collide with the keys of the first.
            // A false return leaves the table empty, and an exception leaves it holding only the
            // rows read before the failure.
            masterData = createMasterData();

            Dictionary<int, string[]> csvData;
            if (!Utility.ConvertCSVToDictionary(filePath, out csvData))
            {
                return false;
            }
            foreach (string[] row in csvData.Values)
            {
                // DoNotWrapExceptions lets a row constructor's IndexOutOfRangeException or
                // FormatException reach the caller as it is, rather than wrapped in a
                // TargetInvocationException. NonPublic also admits a non-public row constructor.
                T data = (T)Activator.CreateInstance(typeof(T), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DoNotWrapExceptions, null, new object[] { row }, null);
                try
                {
                    masterData.Add(data.ID, data);
                }
                catch (ArgumentException e)
                {
                    throw new ArgumentException(typeof(T) + " ID Key overlaps." + data.ID, e);
                }
            }
            return true;
        }

        /// <summary>
        /// IDからマスターデータを取得
        /// </summary>
        public virtual bool TryGetMasterData(int id, out T data)
        {
            return masterData.TryGetValue(id, out data);
        }
    }
}
