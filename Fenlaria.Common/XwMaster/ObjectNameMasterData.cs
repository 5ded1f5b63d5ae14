/*
 * Builds one object name record from a CSV row with an ID, an object ID and the name in four
 * languages. Name returns the entry for the language currently set in Utility.Language. Names are
 * kept in a per-language dictionary, and Japanese is the fallback whenever the current language
 * has no entry. Short rows and bad IDs are rethrown with the first cell, or with Empty for an
 * empty row.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// ObjectNameMasterDataのclassを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// ObjectNameMaster用のデータクラス
    /// </summary>
    public class ObjectNameMasterData : IFenlariaMasterData
    {
        /// <summary> csv内での各項目の順序定義 </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Explicit positions 0 to 5, so a row needs six cells even if only the Japanese name
            /// is filled.
            /// </summary>
            Id = 0,          // ID
            ObjectId = 1,    // オブジェクトID
            Name = 2,        // 名前
            English = 3,     // 英語
            ChineseTraditional = 4,   // 台湾語(繁体)
            ChineseSimplified = 5,    // 台湾語(簡体)
        }


        /// <summary> ID </summary>
        private readonly int id;
        /// <summary> ID </summary>
        public int ID { get { return id; } }

        /// <summary> オブジェクトID </summary>
        private readonly int characterId;
        /// <summary> オブジェクトID </summary>
        public int CharacterId { get { return characterId; } }

        /// <summary> 名前 </summary>
        public string Name
        {
            get
            {
                // Looked up on every read, so changing Utility.Language changes what Name returns
                // without rebuilding the record.
                if (multiLanguageDic.ContainsKey(Utility.Language))
                {                    
                    return multiLanguageDic[Utility.Language];
                }
                else
                {
                    // Japanese is always present because the dictionary starts with that key, so
                    // this fallback cannot miss.
                    return multiLanguageDic[GameParameter.Language.Japanese];
                }
            }
        }
        /// <summary> 名前 多言語 </summary>
        private readonly Dictionary<GameParameter.Language, string> multiLanguageDic = new Dictionary<GameParameter.Language, string>()
       { {GameParameter.Language.Japanese, string.Empty}, };


        public ObjectNameMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(byte)Column.Id]);
                // The object ID cell is stored in characterId, and ObjectNameMaster indexes rows
                // by that value.
                characterId = Utility.TryParseInt(masterData[(byte)Column.ObjectId]);
                //日本語
                multiLanguageDic[GameParameter.Language.Japanese] = masterData[(byte)Column.Name];
                //英語
                multiLanguageDic[GameParameter.Language.English] = masterData[(byte)Column.English];
                //台湾語(繁体)
                multiLanguageDic[GameParameter.Language.ChineseTraditional] = masterData[(byte)Column.ChineseTraditional];
                //台湾語(簡体)
                multiLanguageDic[GameParameter.Language.ChineseSimplified] = masterData[(byte)Column.ChineseSimplified];
            }
            catch (IndexOutOfRangeException err)
            {
                // If a language cell is missing, the exception is rethrown and the partly filled
                // record is never returned.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" ObjectNameMasterData : Num Of Column Error " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new IndexOutOfRangeException(" ObjectNameMasterData : Num Of Column Error Empty", err);
                }
            }
            catch (FormatException err)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" ObjectNameMasterData : " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new FormatException(" ObjectNameMasterData : Empty", err);
                }
            }
        }
    }
}
