/*
 * Holds one shop item row: its ID, character id and a description in four languages. The
 * constructor stores each language column, passed through Utility.ReplaceFormat, in a
 * language-keyed dictionary. Description picks the entry for Utility.Language at read time,
 * falling back to Japanese. Index and format errors are rethrown with the row's id text.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// ショップアイテムのマスタData。
    /// </summary>
    public class ShopItemMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Member order is the CSV column index, with Description at 3 through ChineseSimplified at
        /// 6, so a row needs seven columns. Name at 1 is never read.
        /// </summary>
        enum Column : byte
        {
            Id,
            Name,
            CharacterId,       // 対応キャラID
            Description,       // 説明文（日本語）
            English,           // 説明文（英語）
            ChineseTraditional,// 説明文（繁体字）
            ChineseSimplified, // 説明文（簡体字）
        };

        public int ID { get { return id; } }
        public int CharacterId { get { return characterId; } }
        public string Description { 
            get {
                // The language is read on each access, so changing Utility.Language changes the
                // returned text without rebuilding rows. For example, English returns the English
                // column, and a language with no entry returns the Japanese text.
                if (multiLanguageDic.ContainsKey(Utility.Language))
                {
                    return multiLanguageDic[Utility.Language];
                }
                else
                {
                    // 日本語を基準とする。
                    return multiLanguageDic[Language.Japanese];
                }
            } 
        }

        private readonly int id;
        private readonly int characterId;   // モンスターのマスタId
        /// <summary>
        /// Seeded with an empty Japanese entry. The constructor overwrites it through the indexer,
        /// which does not throw on an existing key.
        /// </summary>
        private readonly Dictionary<Language, string> multiLanguageDic
            = new Dictionary<Language, string>()
        {
            {Language.Japanese, ""}
        };

        public ShopItemMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.characterId = Utility.TryParseInt(masterData[(byte)Column.CharacterId], 0);
                multiLanguageDic[Language.Japanese]           = Utility.ReplaceFormat(masterData[(byte)Column.Description]);
                multiLanguageDic[Language.English]            = Utility.ReplaceFormat(masterData[(byte)Column.English]);
                multiLanguageDic[Language.ChineseTraditional] = Utility.ReplaceFormat(masterData[(byte)Column.ChineseTraditional]);
                multiLanguageDic[Language.ChineseSimplified]  = Utility.ReplaceFormat(masterData[(byte)Column.ChineseSimplified]);
            }
            catch (IndexOutOfRangeException oe)
            {
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" ShopItemMasterData : Num Of Column Error " + masterData[0], oe);
                }
                else
                {
                    throw new IndexOutOfRangeException(" ShopItemMasterData : Num Of Column Error Empty", oe);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" ShopItemMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" ShopItemMasterData : Empty", fe);
                }
            }
        }
    }
}
