/*
 * Holds one state effect row: id, name, description, icon and effect file paths, a rotate flag,
 * color id, priority and a display message in four languages. Building a row also looks up its
 * color in ColorMaster, so only colors ColorMaster already holds can be found. The level methods
 * go to StateEffectLevelMaster with this row's ID. DefaultDisplayMessage is this row's own
 * per-language text, used when no level-specific message exists.
 */
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// ステートエフェクトマスタ
    /// </summary>
    public class StateEffectMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Seeded with a Japanese entry so the fallback in DefaultDisplayMessage always finds a
        /// key.
        /// </summary>
        private readonly Dictionary<Language, string> multiLanguageDic = new Dictionary<Language, string>(){ {Language.Japanese, string.Empty }};

        // カラム定義
        private enum Column : byte
        {
            /// <summary>
            /// Indexes run from 0 to 13, so a row needs at least fourteen fields. The three
            /// extra-language message columns come after Priority, not next to DisplayMessage.
            /// </summary>
            Id = 0,    // インデックス
            Name = 1,    // 名称
            Description = 2,    // 説明
            IconFile = 3,    // アイコンのファイルパス
            ContinualFileAssetPath = 4,   // 常時継続エフェクトファイルAssetPath
            ContinualFile = 5,   // 常時継続エフェクトファイル
            AriseFile = 6,   // 発生時エフェクトファイル

            DisplayMessage = 7,   // 常時表示メッセージ
            IsRotate = 8,   // ビルボードに向いていない
            ColorId = 9,   // 色情報
            Priority = 10,  // 優先度

            DisplayMessageEnglish = 11,//常時表示メッセージ(英語)
            DisplayMessageChineseTraditional = 12, // 常時表示メッセージ(繁体字)
            DisplayMessageChineseSimplified = 13, // 常時表示メッセージ(簡体字)
        };

        /// <summary>
        /// ステートエフェクトのIDを取得
        /// </summary>
        public int ID
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// ステートエフェクトの名称を取得
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// ステートエフェクトの説明を取得
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
        }

        /// <summary>
        /// ステートエフェクトのアイコンのファイルパスを取得
        /// </summary>
        public string IconFile
        {
            get
            {
                return this.iconFile;
            }
        }

        /// <summary>
        /// ステートエフェクトの常時継続エフェクトファイルAssetPathを取得
        /// </summary>
        public string ContinualEffectFileAssetPath
        {
            get
            {
                return this.continualEffectFileAssetPath;
            }
        }


        /// <summary>
        /// ステートエフェクトの常時継続エフェクトファイルを取得
        /// </summary>
        public string ContinualEffectFile
        {
            get
            {
                return this.continualEffectFile;
            }
        }

        /// <summary>
        /// ステートエフェクトの発生時エフェクトファイルを取得
        /// </summary>
        public string AriseEffectFile
        {
            get
            {
                return this.ariseEffectFile;
            }
        }

        /// <summary>
        /// ステートエフェクトの常時表示メッセージを取得
        /// </summary>
        public string DefaultDisplayMessage
        {
            get
            {
                // Returns the entry for Utility.Language when present, even if it is empty. A
                // language outside the four set in the constructor gets the Japanese text.
                if ( multiLanguageDic.ContainsKey(Utility.Language) )
                {
                    return multiLanguageDic[Utility.Language];
                }
                return multiLanguageDic[Language.Japanese];
            }
        }

        /// <summary>
        /// 回転するかを取得を取得
        /// </summary>
        public bool IsRotate
        {
            get
            {
                return this.isRotate;
            }
        }

        /// <summary>
        /// 色情報を取得
        /// </summary>
        public int ColorId
        {
            get
            {
                return this.colorId;
            }
        }

        /// <summary>
        /// 優先度を取得
        /// </summary>
        public int Priority
        {
            get
            {
                return this.priority;
            }
        }

        /// <summary>
        /// 色情報してのステートエフェクトを取得
        /// </summary>
        public ColorMasterData Color { get { return color; }}

        // 色情報テーブルの中身
        private readonly ColorMasterData color;

        private readonly int    id;                     // インデックス
        private readonly string name;                   // 名称
        private readonly string description;            // 説明
        private readonly string iconFile;               // アイコンのファイルパス
        private readonly string continualEffectFileAssetPath;    // 常時継続エフェクトファイルAssetPath
        private readonly string continualEffectFile;    // 常時継続エフェクトファイル
        private readonly string ariseEffectFile;        // 発生時エフェクトファイル
        private readonly bool   isRotate;               // ビルボードに向いていない
        private readonly int    colorId;                // 色情報

        private readonly int    priority;               // 優先度

        public StateEffectMasterData(string[] masterData)
        {
            try
            {
                // The integers here go through Utility.TryParseInt with 0 as second argument. The
                // name, description and file path columns are stored as read.
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                name = masterData[(int)Column.Name];
                description = masterData[(int)Column.Description];
                iconFile = masterData[(int)Column.IconFile];
                continualEffectFileAssetPath = masterData[(int)Column.ContinualFileAssetPath];
                continualEffectFile = masterData[(int)Column.ContinualFile];
                ariseEffectFile = masterData[(int)Column.AriseFile];
                // True only when the field parses to exactly 1; any other value gives false.
                isRotate = ( Utility.TryParseInt ( masterData[(int)Column.IsRotate], 0 ) == 1 );
                colorId = Utility. TryParseInt ( masterData[(int)Column.ColorId], 0);
                priority = Utility.TryParseInt ( masterData[(int)Column.Priority], 0 );
                // Column 7 holds the Japanese text; English and the two Chinese texts are at 11 to
                // 13.
                multiLanguageDic[Language.Japanese] = masterData[(int)Column.DisplayMessage];
                multiLanguageDic[Language.English] = masterData[(int)Column.DisplayMessageEnglish];
                multiLanguageDic[Language.ChineseTraditional] = masterData[(int)Column.DisplayMessageChineseTraditional];
                multiLanguageDic[Language.ChineseSimplified] = masterData[(int)Column.DisplayMessageChineseSimplified];

                // The color is resolved once, while the row is built, from ColorMaster's data at
                // that moment. Color keeps the object found then.
                ColorMaster.Instance.TryGetMasterData ( colorId, out color );
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Field 0 exists whenever the array is non-empty, so its raw text names the
                // failing row. An empty array gets the Empty message.
                if (masterData.Length != 0)
                    throw new System.IndexOutOfRangeException(" StateEffectMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                else
                    throw new System.IndexOutOfRangeException(" StateEffectMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length != 0)
                    throw new System.FormatException(" StateEffectMasterData : " + masterData[(int)Column.Id], e);
                else
                    throw new System.FormatException(" StateEffectMasterData : Empty", e);
            }
        }

        /// <summary>
        /// ステートエフェクトのレベルデータを取得
        /// </summary>
        /// <param name="level"></param>
        /// <param name="master"></param>
        /// <returns></returns>
        public bool TryGetLevelMasterData( int level, out StateEffectLevelMasterData master)
        {
            // Looks up by this row's ID and the given level, for example ID 5 and level 2. Returns
            // false with a null result when either key is missing.
            return StateEffectLevelMaster.Instance.TryGetMasterData ( this.ID, level, out master );
        }

        /// <summary>
        /// ステートエフェクトのレベルから文言を取得
        /// </summary>
        public bool TryGetDisplayMessage ( int level, out string displayMessage )
        {
            StateEffectLevelMasterData master;
            // On a hit, the level row's message for the current language is returned with true.
            if ( StateEffectLevelMaster.Instance.TryGetMasterData ( this.ID, level, out master ) )
            {
                displayMessage = master.DisplayMessage;
                return true;
            }
            else
            {
                // On a miss, the row's own default message is still written to displayMessage, so
                // callers get text to show even though the result is false.
                displayMessage = DefaultDisplayMessage;
            }
            return false;
        }
    }
}
