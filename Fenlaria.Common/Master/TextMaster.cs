/*
 * Singleton for the localized text table. It looks up a TextMasterData row by id and returns its
 * text for the current language or a given one, optionally passing it through string.Format with
 * replacement values. Lookups use a private TryGetMasterData over the base masterData dictionary.
 * The formatting overloads catch a FormatException, store its text in ErrorString and return
 * false.
 */
using Fenlaria.Common.GameParameter;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public class TextMaster : FenlariaMaster<TextMasterData>
    {
        public static TextMaster Instance
        {
            get
            {
                return instance;
            }
        }

        private static TextMaster instance = new TextMaster();

        /// <summary>
        /// Holds the text of the last FormatException from a formatting GetText call. A successful
        /// call leaves it unchanged.
        /// </summary>
        public string ErrorString { get; private set; }

        /// <summary>
        /// マスタファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "texts.csv"; }
        }

        /// <summary>
        /// テーブルを1行表示する時の最大文字数
        /// </summary>
        private const int ONELINE_STRING = 10;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private TextMaster()
        {
            ErrorString = "";
        }

        /// <summary>
        /// 辞書作成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, TextMasterData> createMasterData()
        {
            return new Dictionary<int, TextMasterData>();
        }

        /// <summary>
        /// テキストマスタを入手する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="textMaster"></param>
        /// <returns></returns>
        bool TryGetMasterData( int id, out TextMasterData textMaster)
        {
            if ( masterData.TryGetValue ( id, out textMaster ) )
            {
                return true;
            }
            textMaster = null;
            return false;
        }

        /// <summary>
        /// 指定したIDの文字列を取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetText(int id, string[] replace, out string outString)
        {
            // On any failure this overload leaves outString null, unlike the plain overloads
            // below, which leave it empty.
            outString = null;

            TextMasterData textMaster;

            string getText = "";

            if (TryGetMasterData(id, out textMaster))
            {
                //IDに合致したテキストマスタの物があったらその文字列と生成
                try
                {
                    // Placeholders in the text are filled from replace in order: text "{0} got
                    // {1}" with replace ["A", "B"] gives "A got B". A placeholder index past the
                    // end of replace, such as {2} here, raises FormatException.
                    getText = string.Format(textMaster.Text, replace);
                }
                catch (System.FormatException e)
                {
                    // The exception text is kept for the caller to read after the false result;
                    // outString stays null.
                    ErrorString = e.ToString();
                    return false;
                }
            }
            else
            {
                return false;
            }

            outString = getText;

            return true;
        }

        /// <summary>
        /// 指定したIDの文字列を取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetText(int id, Language language, string[] replace, out string outString)
        {
            // As in the overload above, outString stays null on every false result.
            outString = null;

            TextMasterData textMaster;

            string getText = "";

            if (TryGetMasterData(id, out textMaster))
            {
                //IDに合致したテキストマスタの物があったらその文字列と生成
                try
                {
                    // Same as above, but the text is taken for the given language, falling back to
                    // Japanese, instead of Utility.Language.
                    getText = string.Format(textMaster.GetText(language), replace);
                }
                catch (System.FormatException e)
                {
                    ErrorString = e.ToString();
                    return false;
                }
            }
            else
            {
                return false;
            }

            outString = getText;

            return true;
        }

        /// <summary>
        /// 指定したIDの文字列を取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetText(int id, out string  outString)
        {
            outString = "";
            TextMasterData textMaster;

            if (!TryGetMasterData(id, out textMaster))
            {
                return false;
            }

            // The text is returned as stored, without string.Format, so any braces in it stay as
            // they are.
            outString = textMaster.Text;

            return true;
        }

        /// <summary>
        /// 指定したIDの文字列を取得する
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetText(int id, Language language,out string  outString)
        {
            outString = string.Empty;
            TextMasterData textMaster;

            if (!TryGetMasterData(id, out textMaster))
            {
                return false;
            }

            // Picks the given language's text, or the Japanese text when that language has no
            // entry.
            outString = textMaster.GetText(language);

            return true;
        }
    }
}
