/*
 * Holds one state effect level row: id, state effect id and level as integers, plus a display
 * message in each of four languages. DisplayMessage picks the message for Utility.Language and
 * falls back to Japanese. StateEffectLevelMaster indexes these rows by StateEffectID and Level.
 */
using Fenlaria.Common.GameParameter;
using System.Collections.Generic;
namespace Fenlaria.Common.Master
{
    /// <summary>
    /// ステートエフェクトのレベルから文言を表示できるマスタ
    /// </summary>
    public class StateEffectLevelMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Seeded with a Japanese entry so the fallback lookup in DisplayMessage always finds a
        /// key.
        /// </summary>
        private readonly Dictionary<Language, string> multiLanguageDic = new Dictionary<Language, string>(){ { Language.Japanese, "" }};

        // カラム定義
        private enum Column : byte
        {
            /// <summary>
            /// The message columns count up from Level, so they sit at indexes 3 to 6 and a row
            /// needs at least seven fields.
            /// </summary>
            Id = 0,                                     // インデックス
            StateEffectId = 1,                          // ステートエフェクトID
            Level = 2,                                  // レベル
            DisplayMessage,                                    // 表示文言
            DisplayMessageEnglish,                             // 表示文言（英語）
            DisplayMessageChineseTraditional,                  // 表示文言（中国語繁体字）
            DisplayMessageChineseSimplified,                   // 表示文言（中国語簡体字）
        };

        private readonly int    id;                     // インデックス
        private readonly int    stateEffectID;          // ステートエフェクトID
        private readonly int    level;                  // レベル
        /// <summary>
        /// インデックスを取得
        /// </summary>
        public int ID
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// ステートエフェクトのIDを取得
        /// </summary>
        public int StateEffectID
        {
            get
            {
                return this.stateEffectID;
            }
        }

        /// <summary>
        /// レベルを取得
        /// </summary>
        public int Level
        {
            get
            {
                return this.level;
            }
        }
        /// <summary>
        /// 表示メッセージを取得
        /// </summary>
        public string DisplayMessage
        {
            get
            {
                // If Utility.Language is one of the four languages set in the constructor, its
                // text is returned even when empty. Any other language value gets the Japanese
                // text.
                if ( multiLanguageDic.ContainsKey(Utility.Language) )
                {
                    return multiLanguageDic[Utility.Language];
                }
                return multiLanguageDic[Language.Japanese];
            }
        }

        public StateEffectLevelMasterData(string[] masterData)
        {
            try
            {
                // The three integers go through Utility.TryParseInt with 0 as second argument.
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                stateEffectID = Utility.TryParseInt ( masterData[(int)Column.StateEffectId], 0);
                level = Utility.TryParseInt(masterData[(int)Column.Level], 0);
                // The message texts are stored as read, without trimming or conversion. The
                // Japanese entry replaces the empty seed value.
                multiLanguageDic [Language.Japanese] = masterData[(int)Column.DisplayMessage];
                multiLanguageDic [Language.English] = masterData[(int)Column.DisplayMessageEnglish];
                multiLanguageDic [Language.ChineseTraditional] = masterData[(int)Column.DisplayMessageChineseTraditional];
                multiLanguageDic [Language.ChineseSimplified] = masterData[(int)Column.DisplayMessageChineseSimplified];
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Field 0 exists whenever the array is non-empty, so its raw text identifies the
                // row. An empty array gets the Empty message, with the original as the inner
                // exception.
                if (masterData.Length != 0)
                    throw new System.IndexOutOfRangeException(" StateEffectLevelMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                else
                    throw new System.IndexOutOfRangeException(" StateEffectLevelMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                // Same split for a FormatException raised inside the try block.
                if (masterData.Length != 0)
                    throw new System.FormatException(" StateEffectLevelMasterData : " + masterData[(int)Column.Id], e);
                else
                    throw new System.FormatException(" StateEffectLevelMasterData : Empty", e);
            }
        }
    }
}
