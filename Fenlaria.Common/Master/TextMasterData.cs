/*
 * Holds one localized text row: an id and the text in Japanese, English and two forms of Chinese,
 * each passed through Utility.ReplaceFormat when read. Text picks the entry for Utility.Language
 * and GetText picks one for a given language, both falling back to Japanese. TextMaster reads
 * these rows and formats their text.
 */
using Fenlaria.Common.GameParameter;
using System.Collections.Generic;
namespace Fenlaria.Common.Master
{
    /// <summary>
    ///　文字列を取得するマスター
    /// </summary>
    public class TextMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Seeded with a Japanese entry so both fallback lookups always find a key.
        /// </summary>
        private readonly Dictionary<Language, string> multiLanguageDic = new Dictionary<Language, string>(){ { Language.Japanese, ""}};

        // カラム定義
        private enum Column : int
        {
            /// <summary>
            /// The constructor reads columns 0, 1 and 7 to 9. Since ChineseSimplified is at index
            /// 9, a row needs at least ten fields.
            /// </summary>
            ID = 0,	        //マスタID                  
            Text = 1,	    //文字列(日本語)              
            Description = 2,		//備考			         
            CategoryId = 3, //カテゴリID				         
            TagId1 = 4,		//Tag1			        	     
            TagId2 = 5,		//Tag2			        	     
            TagId3 = 6,		//Tag3			        	     
            English = 7,		//文字列(英語)			     
            ChineseTraditional = 8,		//文字列(中国語　繁体)	     
            ChineseSimplified = 9,		//文字列（中国語　簡体）
        };

        private readonly int    id;         // ID

        /// <summary>
        /// マスタID
        /// </summary>
        public int ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// 文字列
        /// </summary>
        public string Text
        {
            get
            {
                // An entry that exists but is empty is still returned. Only a language outside the
                // four set in the constructor gets the Japanese text.
                if ( multiLanguageDic.ContainsKey(Utility.Language) )
                {
                    return multiLanguageDic[Utility.Language];
                }
                return multiLanguageDic[Language.Japanese];
            }
        }


        public string GetText( Language language )
        {
            // Same fallback as Text, for a language chosen by the caller.
            if ( multiLanguageDic.ContainsKey ( language ) )
            {
                return multiLanguageDic[language];
            }
            return multiLanguageDic[Language.Japanese];
        }

        public TextMasterData(string[] masterData)
        {
            try
            {
                // The id goes through Utility.TryParseInt with 0 as second argument.
                id = Utility.TryParseInt ( masterData[(int) Column.ID], 0 );
                multiLanguageDic[Language.Japanese] = Utility.ReplaceFormat ( masterData[(int) Column.Text] );
                multiLanguageDic[Language.English] = Utility.ReplaceFormat ( masterData[ (int) Column.English ] );
                multiLanguageDic[Language.ChineseTraditional] = Utility.ReplaceFormat ( masterData[ (int) Column.ChineseTraditional ] );
                multiLanguageDic[Language.ChineseSimplified] = Utility.ReplaceFormat ( masterData[ (int) Column.ChineseSimplified ] );
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Field 0 exists whenever the array is non-empty, so its raw text names the
                // failing row. An empty array gets the Empty message.
                if (masterData.Length != 0)
                    throw new System.IndexOutOfRangeException(" TextMasterData:Num Of Column Error " + masterData[(int)Column.ID], e);
                else
                    throw new System.IndexOutOfRangeException(" TextMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length != 0)
                    throw new System.FormatException(" TextMasterData : " + masterData[(int)Column.ID], e);
                else
                    throw new System.FormatException(" TextMasterData : Empty", e);
            }
        }
    }
}
