/*
 * Loads drop-item rows from object_drop_item_sets.csv through the shared master base, then
 * regroups them by ObjectID so that all drop entries for one object can be fetched together.
 * ReadMasterData first lets the base fill masterData. It then walks those values to build the
 * per-object lists that TryGetObjectDropItemSet and DropRateCheck read, so neither sees anything
 * until a load has succeeded. Each row resolves its ItemMasterData while it is constructed, so
 * ItemMaster has to be loaded before this file is read.
 */
using System.Collections.Generic;
using Fenlaria.Common.XwMaster;


namespace Fenlaria.Common.Master
{
    /// <summary>
    /// ドロップ品設定マスタ
    /// </summary>
    public sealed class ObjectDropItemSetMaster : FenlariaMaster<ObjectDropItemSetMasterData>
    {
        #region SingletonPattern
        private static readonly ObjectDropItemSetMaster instance = new ObjectDropItemSetMaster();
        #endregion


        /// <summary>
        /// Rows grouped by ObjectID. Every list here has at least one entry, because a list is only
        /// added together with its first row.
        /// </summary>
        Dictionary<int, List<ObjectDropItemSetMasterData>> objectDropItemSet = new Dictionary<int, List<ObjectDropItemSetMasterData>>();


        #region Property
        override public string Filename { get { return "object_drop_item_sets.csv"; } }
        public static ObjectDropItemSetMaster Instance { get { return ObjectDropItemSetMaster.instance; } }
        #endregion


        #region Constructor
        ObjectDropItemSetMaster()
            : base()
        {
        }
        #endregion


        #region Override methods
        override protected Dictionary<int, ObjectDropItemSetMasterData> createMasterData()
        {
            return new Dictionary<int, ObjectDropItemSetMasterData>();
        }

        override public bool ReadMasterData(string filePath)
        {
            // Cleared before the base load, so a failed reload leaves no groups rather than the
            // groups from the previous file.
            objectDropItemSet = new Dictionary<int, List<ObjectDropItemSetMasterData>>();
            if (base.ReadMasterData(filePath))
            {
                // Within each list, rows keep the order in which masterData.Values enumerates,
                // which is the base dictionary's order rather than a sorted one.
                foreach (ObjectDropItemSetMasterData data in masterData.Values)
                {
                    List<ObjectDropItemSetMasterData> dropItemSetList;
                    if (objectDropItemSet.TryGetValue(data.ObjectID, out dropItemSetList))
                    {
                        dropItemSetList.Add(data);
                    }
                    else
                    {
                        dropItemSetList = new List<ObjectDropItemSetMasterData>();
                        dropItemSetList.Add(data);
                        objectDropItemSet.Add(data.ObjectID, dropItemSetList);
                    }
                }
                return true;
            }
            return false;
        }
        #endregion


        #region Public methods
        /// <summary>
        /// On a hit the stored list itself is handed out, so changes the caller makes alter the
        /// cached grouping. On a miss a new empty list comes back with false, so callers can loop
        /// without a null check.
        /// </summary>
        public bool TryGetObjectDropItemSet(int objectId, out List<ObjectDropItemSetMasterData> list)
        {
            if (objectDropItemSet.TryGetValue(objectId, out list))
            {
                return true;
            }
            list = new List<ObjectDropItemSetMasterData>();
            return false;
        }

        /// <summary>
        /// Sums DropRate per object and fails any object whose total exceeds 100; a total of
        /// exactly 100 passes. For rates 40, 35 and 30, the total of 105 adds one error line for
        /// that ObjectID and the result becomes false. Checking continues through the other
        /// objects, so every offending object is reported.
        /// </summary>
        public bool DropRateCheck(out string msgError)
        {
			msgError = "";
            bool isSucces = true;    //正常かどうか
            foreach (List<ObjectDropItemSetMasterData> list in objectDropItemSet.Values)
            {
                int totalDropRate = 0;
                foreach (ObjectDropItemSetMasterData data in list)
                {
                    totalDropRate += data.DropRate;
                }
                if (totalDropRate > 100)
                {
					// list[0] always exists because every stored list has at least one row.
					msgError += string.Format("ItemDropRate Error ObjectID = {0}\r\n", list[0].ObjectID);
					isSucces = false;
                }
            }
            return isSucces;
        }
        #endregion
    }


    /// <summary>
    /// ドロップ品設定マスタデータ
    /// </summary>
    public class ObjectDropItemSetMasterData : IFenlariaMasterData
    {
        #region Enumerations

        /// <summary>
        /// Member order fixes the CSV column positions 0 to 3. A row with fewer columns throws
        /// IndexOutOfRangeException in the constructor.
        /// </summary>
        enum Column : byte
        {
            Id,
			ObjectId,
			ItemId,
			DropRate,
        };

        #endregion


        #region Variables

        readonly int id;
		readonly int objectId;
		readonly int itemId;
		readonly int dropRate;
        readonly ItemMasterData item;

        #endregion


        #region Properties

        public int ID { get { return this.id; } }
        public int ObjectID { get { return objectId; } }
        public int ItemID { get { return itemId; } }
        public int DropRate { get { return dropRate; } }
        public ItemMasterData Item { get { return item; } }

        #endregion


        #region Constructors

        public ObjectDropItemSetMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                objectId = Utility.TryParseInt(masterData[(byte)Column.ObjectId], 0);
                itemId = Utility.TryParseInt(masterData[(byte)Column.ItemId], 0);
                dropRate = Utility.TryParseInt(masterData[(byte)Column.DropRate], 0);
                
                // Resolved once here into a readonly field, so an item missing from ItemMaster at
                // load time is not picked up later. The lookup's boolean result is ignored.
                ItemMaster.Instance.TryGetMasterData(itemId, out item);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Rewraps the exception with the row's first column, or "Empty" for a zero-length
                // row, so the bad CSV line can be found. The original exception is kept as the
                // inner one.
                throw new System.IndexOutOfRangeException(" ObjectDropItemSetMasterData:Num Of Column Error " + (masterData.Length == 0 ? "Empty" : masterData[(byte)Column.Id]), e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length == 0)
                {
                    throw new System.FormatException(" ObjectDropItemSetMasterData : Empty", e);
                }
                throw new System.FormatException(" ObjectDropItemSetMasterData : " + masterData[(byte)Column.Id], e);
            }
        }

        #endregion
    }
}
