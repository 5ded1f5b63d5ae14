/*
 * Singleton over the versions table that checks whether a version name is listed and returns all
 * listed names. Update builds and reads a new instance, then replaces the static one, so Instance
 * only changes after the new data is read.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// バージョンマスタ
    /// </summary>
    public sealed class VersionMaster : FenlariaMaster<VersionMasterData>
    {
        private static VersionMaster instance = new VersionMaster();

        /// <summary>
        /// マスタファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "versions.csv"; }
        }

        /// <summary>
        /// インスタンスを取得
        /// </summary>
        public static VersionMaster Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private VersionMaster() { }

        /// <summary>
        /// 辞書作成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, VersionMasterData> createMasterData()
        {
            return new Dictionary<int, VersionMasterData>();
        }

        /// <summary>
        /// 指定したバージョンデータは存在するか
        /// </summary>
        /// <returns></returns>
        public bool IsValidVersion(string versionName)
        {
            foreach (VersionMasterData data in masterData.Values)
            {
                // Ordinal, case-sensitive string comparison over the rows; the first match returns
                // true and no match gives false.
                if (versionName == data.VersionName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 利用可能なバージョン情報リストを取得
        /// </summary>
        public string[] VersionList()
        {
            List<string> list = new List<string>();

            // Names come out in the masterData dictionary's enumeration order, and duplicate names
            // are kept.
            foreach (VersionMasterData data in masterData.Values)
            {
                list.Add(data.VersionName);
            }

            return list.ToArray();
        }

        /// <summary>
        /// バージョンマスタの更新
        /// </summary>
        public static void Update(string path)
        {
            // The swap happens whatever ReadMasterData returns. References to the old instance
            // taken earlier keep the old data.
            VersionMaster answer = new VersionMaster();
            answer.ReadMasterData(path);
            instance = answer;
        }
    }
}
