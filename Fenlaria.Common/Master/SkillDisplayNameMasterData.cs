/*
 * Holds one row of skill display text: a name for each language and a flag telling whether the
 * name is shown at a link. The constructor fills a language-to-text dictionary from four columns.
 * Name then returns the entry for the current Utility.Language, or the Japanese entry when that
 * language has none.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// スキル表示名(共通).
    /// </summary>
    public class SkillDisplayNameMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// カラム定義.
        /// </summary>
        private enum Column
        {
            /// <summary>
            /// Description is never read but keeps its slot. As a result, DisplayAtLink is at index
            /// 3, English at 4, and the two Chinese columns at 5 and 6.
            /// </summary>
            ID,
            Name,
            Description,
            DisplayAtLink,
            English,
            ChineseTraditional,
            ChineseSimplified,
        }

        /// <summary>
        /// ID.
        /// </summary>
        private readonly int id;

        /// <summary>
        /// Seeded with a Japanese entry so that the fallback in Name always finds that key.
        /// </summary>
        private readonly Dictionary<Language, string> multiLanguageDic = new Dictionary<Language, string>() { { Language.Japanese, "" } };

        /// <summary>
        /// 表示名.
        /// </summary>
        public string Name
        {
            get
            {
                // For example, with Utility.Language set to English, the English column's text is
                // returned. A language that has no entry in the dictionary gets the Japanese text
                // instead.
                if (this.multiLanguageDic.ContainsKey(Utility.Language))
                {
                    return this.multiLanguageDic[Utility.Language];
                }
                else
                {
                    return this.multiLanguageDic[Language.Japanese];
                }
            }
        }

        private readonly bool displayAtLinkFlag;

        /// <summary>
        /// ID.
        /// </summary>
        public int ID
        {
            get { return this.id; }
        }

        public bool DisplayAtLinkFlag
        {
            get { return this.displayAtLinkFlag; }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SkillDisplayNameMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.ID], 0);
                // Only a cell that parses to 1 sets the flag; any other value leaves it false.
                this.displayAtLinkFlag = Utility.TryParseInt(masterData[(int)Column.DisplayAtLink], 0) == 1;

                // Every text is passed through Utility.ReplaceFormat before it is stored. Name
                // therefore returns the processed text, not the raw cell.
                this.multiLanguageDic[Language.Japanese] = Utility.ReplaceFormat(masterData[(int)Column.Name]);
                this.multiLanguageDic[Language.English] = Utility.ReplaceFormat(masterData[(int)Column.English]);
                this.multiLanguageDic[Language.ChineseTraditional] = Utility.ReplaceFormat(masterData[(int)Column.ChineseTraditional]);
                this.multiLanguageDic[Language.ChineseSimplified] = Utility.ReplaceFormat(masterData[(int)Column.ChineseSimplified]);

            }
            catch (IndexOutOfRangeException e)
            {
                if (masterData.Length != 0)
                {
                    // Field 0 names the row in the message unless the row is empty.
                    throw new IndexOutOfRangeException(" SkillDisplayNameMasterData:Num Of Column Error " + masterData[(int)Column.ID], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" SkillDisplayNameMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" SkillDisplayNameMasterData : " + masterData[(int)Column.ID], e);
                }
                else
                {
                    throw new FormatException(" SkillDisplayNameMasterData : Empty", e);
                }
            }
        }
    }
}
