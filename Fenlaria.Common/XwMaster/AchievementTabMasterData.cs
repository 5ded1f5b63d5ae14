/*
 * Holds one achievement tab row: an integer id at column 0, an internal name at column 1 stored as
 * read, and a display name at column 2 passed through Utility.ReplaceFormat. A row needs at least
 * three fields.
 */
using Fenlaria.Common.Master;
using System;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 実績機能タブリスト.csvによって定義されたデータ値へのアクセスを提供します。
    /// </summary>
    public class AchievementTabMasterData : IFenlariaMasterData
    {
        // カラム定義
        private enum Column : byte
        {
            Id = 0,              // マスタ行番号
            Name,                // タブ名（データ内部抽出用）
            DisplayName,         // タブ名（ゲーム内表示用）
        };

        /// <summary>
        /// マスタ行番号を返す
        /// </summary>
        public int ID { get { return this.id; } }

        /// <summary>
        /// タブ名を返す
        /// </summary>
        public string Name { get { return this.name; } }

        /// <summary>
        /// 表示用タブ名を返す。
        /// </summary>
        public string DisplayName { get { return this.displayName; } }
        
        private readonly int    id;              // マスタ行番号
        private readonly string name;            // タブ名（データ内部抽出用）
        private readonly string displayName;     // タブ名（ゲーム内表示用）

        public AchievementTabMasterData(string[] masterData)
        {
            try
            {
                // The id goes through Utility.TryParseInt with 0 as second argument.
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                name = masterData[(int)Column.Name];
                // Only the display name goes through ReplaceFormat; Name stays exactly as in the
                // CSV.
                displayName = Utility.ReplaceFormat(masterData[(int)Column.DisplayName]);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Field 0 exists whenever the array is non-empty, so its raw text names the
                // failing row. An empty array gets the Empty message, and the original exception
                // is kept as the inner exception.
                if (masterData.Length != 0)
                    throw new System.IndexOutOfRangeException(" AchievementTabMasterData : Num Of Column Error " + masterData[(int)Column.Id], e);
                else
                    throw new System.IndexOutOfRangeException(" AchievementTabMasterData : Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length != 0)
                    throw new System.FormatException(" AchievementTabMasterData : " + masterData[(int)Column.Id], e);
                else
                    throw new System.FormatException(" AchievementTabMasterData : Empty", e);
            }
        } 
    }
}
