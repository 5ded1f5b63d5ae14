/*
 * Singleton master for common settings read from xw_common_settings.csv, kept as a name-to-value
 * string map rather than by ID. ReadMasterData rebuilds that map from each CSV row through
 * CommonSettingMasterData. GetSettingValue is the lookup callers use afterwards.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.XwMaster;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 共通設定値のマスタ。
    /// </summary>
    public sealed class CommonSettingMaster : FenlariaMaster< CommonSettingMasterData
    >
    {
        static readonly CommonSettingMaster instance = new CommonSettingMaster();

        /// <summary>
        /// Maps each setting name to its raw value text; filled by ReadMasterData and read by
        /// GetSettingValue. Keys use the default string comparer, so names are case-sensitive.
        /// </summary>
        Dictionary<string, string> settingDictionary = new Dictionary<string, string>();

        /// <summary>
        /// マスタのファイル名。
        /// </summary>
        public override string Filename { get { return "xw_common_settings.csv"; } }

        /// <summary>
        /// マスタのインスタンス。
        /// </summary>
        public static CommonSettingMaster Instance { get { return instance; } }

        CommonSettingMaster()
        { }

        /// <summary>
        /// マスタデータを格納するための辞書データを生成する。
        /// </summary>
        /// <returns>格納用のDictionaryインスタンス。</returns>
        protected override Dictionary<int, CommonSettingMasterData> createMasterData()
        {
            return new Dictionary<int, CommonSettingMasterData>();
        }

        /// <summary>
        /// サーバのCSVを辞書データに詰める。
        /// </summary>
        /// <param name="filePath">ファイルパス。</param>
        /// <returns>結果。</returns>
        public override bool ReadMasterData(string filePath)
        {
            // masterData is recreated but never filled; only settingDictionary holds the loaded values.
            masterData = createMasterData();
            masterData.Clear();
            // Cleared before the file is read, so a failed conversion returns false with no
            // settings left rather than the previous ones.
            settingDictionary.Clear();
            Dictionary<int, string[]> dic;
            if (Utility.ConvertCSVToDictionary(filePath, out dic))
            {
                // Inside the loop, masterData names the row's column array, not the field.
                foreach (string[] masterData in dic.Values)
                {
                    CommonSettingMasterData data = new CommonSettingMasterData(masterData);
                    try
                    {
                        // A second row with the same Name makes Add throw; the exception is
                        // rethrown with the duplicated name appended.
                        settingDictionary.Add(data.Name, data.Value);
                    }
                    catch (ArgumentException ae)
                    {
                        //明確にキーが被ってることをメッセージに含める
                        throw new ArgumentException(typeof(CommonSettingMasterData) + "Name Key overlaps." + data.Name, ae);
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// 設定値を取得する。
        /// </summary>
        /// <param name="name">設定名。</param>
        /// <returns>設定値。</returns>
        public string GetSettingValue(string name)
        {
            string value;
            // Unknown names return string.Empty, so a missing setting cannot be told apart from
            // one whose value is empty.
            if (settingDictionary.TryGetValue(name, out value))
            {
                return value;
            }
            return string.Empty;
        }
    }
}
