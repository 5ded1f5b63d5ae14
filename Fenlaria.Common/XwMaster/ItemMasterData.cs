/*
 * Holds one item row from the item master CSV: prices, stack limit, category, character link,
 * script text and several numeric fields, all fixed at construction. The constructor parses each
 * column by its Column index, resolves the icon through IconMaster once, and rethrows index or
 * format errors with the row's id text. The icon properties read through that resolved reference.
 * CompileScript hands the raw script to a caller-supplied compiler.
 */
using System;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// アイテムマスタのData。
    /// </summary>
    public class ItemMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Member order is the CSV column index, from Id at 0 to PowerupLevel at 17, so a row needs
        /// 18 columns. A 17-column row fails on PowerupLevel.
        /// </summary>
        enum Column : byte
        {
            Id,
            SortIndex,
            Name,
            Description,
            Script,
            StoreFlag,
            MaxStack,
            PriceGameMoney,
            PriceRealMoney,
            SaleGameMoney,
            ItemCategoryId,
            IconId,
            Argument1,
            CharacterId,//対応キャラID
            Rank,//IcoEX
            SynchroCount,//IcoEX
            SlotNum,//IcoEX
            PowerupLevel,//IcoEX
        };

        public int ID { get { return id; } }
        public int SortIndex { get { return sortIndex; } }
        public string Name { get { return name; } }
        public string Description { get { return description; } }
        public string Script { get { return script; } }
        public bool StoreFlag { get { return storeFlag; } }//図鑑登録フラグ
        public int MaxStack { get { return maxStack; } }
        public int PriceGameMoney { get { return priceGameMoney; } }
        public int PriceRealMoney { get { return priceRealMoney; } }
        public int SellGameMoney { get { return sellGameMoney; } }
        public ItemCategory ItemCategory { get { return itemCategory; } }
        public int Argument1 { get { return argument1; } }
        public int CharacterId { get { return characterId; } }//対応キャラID
        public int Rank {get{ return rank;} }
        public int SynchroCount {get{ return synchroCount;} }
        public int SlotNum {get{ return slotNum;} }
        public int PowerupLevel {get{ return powerupLevel;} }
        //参照関係
        public string IconAssetPath
        {
            get
            {
                // When iconMaster is null, both icon properties return string.Empty instead of
                // dereferencing it.
                if (iconMaster == null) { return string.Empty; }
                return iconMaster.AssetPath;
            }
        }
        public string IconFile
        {
            get
            {
                if (iconMaster == null) { return string.Empty; }
                return iconMaster.Filename;
            }
        }

        private readonly int id;
        private readonly int sortIndex;
        private readonly string name;
        private readonly string description;
        private readonly string script;
        private readonly bool storeFlag;
        private readonly int maxStack;
        private readonly int priceGameMoney;
        private readonly int priceRealMoney;
        private readonly int sellGameMoney;
        private readonly ItemCategory itemCategory;
        /// <summary>
        /// Used only to look up iconMaster during construction; it has no public getter.
        /// </summary>
        private readonly int iconId;
        private readonly int argument1;
        private readonly int characterId;//対応キャラID
        private readonly int rank;
        private readonly int synchroCount;
        private readonly int slotNum;
        private readonly int powerupLevel;

        /// <summary>
        /// Resolved once in the constructor from whatever IconMaster holds at that moment, so
        /// IconMaster must be loaded before items for icons to resolve. Later IconMaster reloads do
        /// not update this readonly reference.
        /// </summary>
        private readonly IconMasterData iconMaster;
        public ItemMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.sortIndex = Utility.TryParseInt(masterData[(byte)Column.SortIndex], 0);
                this.name = masterData[(byte)Column.Name];
                // Description passes through Utility.ReplaceFormat before it is stored; name and
                // script are stored as read.
                this.description = Utility.ReplaceFormat((masterData[(byte)Column.Description]));
                this.script = masterData[(byte)Column.Script];
                // Only the value 1 sets storeFlag; any other number leaves it false.
                this.storeFlag = (Utility.TryParseInt(masterData[(byte)Column.StoreFlag], 0) == 1);
                this.maxStack = Utility.TryParseInt(masterData[(byte)Column.MaxStack], 0);
                this.priceGameMoney = Utility.TryParseInt(masterData[(byte)Column.PriceGameMoney], 0);
                this.priceRealMoney = Utility.TryParseInt(masterData[(byte)Column.PriceRealMoney], 0);
                // The SaleGameMoney column fills sellGameMoney, which is exposed as SellGameMoney.
                this.sellGameMoney = Utility.TryParseInt(masterData[(byte)Column.SaleGameMoney], 0);
                // The parsed int is narrowed to byte before the enum cast, so in an unchecked
                // context only its low eight bits count: 258 becomes 2.
                this.itemCategory = (ItemCategory)(byte)Utility.TryParseInt(masterData[(byte)Column.ItemCategoryId], 0);
                this.iconId = Utility.TryParseInt(masterData[(byte)Column.IconId], 0);
                this.argument1 = Utility.TryParseInt(masterData[(byte)Column.Argument1], 0);
                this.characterId = Utility.TryParseInt(masterData[(byte)Column.CharacterId], 0);
                this.rank = Utility.TryParseInt(masterData[(byte)Column.Rank], 0);
                this.synchroCount = Utility.TryParseInt(masterData[(byte)Column.SynchroCount], 0);
                this.slotNum = Utility.TryParseInt(masterData[(byte)Column.SlotNum], 0);
                this.powerupLevel = Utility.TryParseInt(masterData[(byte)Column.PowerupLevel], 0);

                //参照設定
                IconMaster.Instance.TryGetMasterData(iconId, out this.iconMaster);
            }
            catch (IndexOutOfRangeException oe)
            {
                // The row's first column, its id text, is put in the message; an empty row falls
                // back to a fixed text.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" ItemMasterData : Num Of Column Error " + masterData[0], oe);
                }
                else
                {
                    throw new IndexOutOfRangeException(" ItemMasterData : Num Of Column Error Empty", oe);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" ItemMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" ItemMasterData : Empty", fe);
                }
            }
        }

        /// <summary>
        /// アイテムのスクリプトをコンパイルする。
        /// </summary>
        /// <param name="compiler">コンパイラアクション</param>
        public void CompileScript(Action<int, string> compiler)
        {
            // The caller's delegate compiles the script on every call and receives the item ID
            // alongside the unparsed script text. Nothing is cached here.
            compiler(ID, script);
        }
    }
}
