/*
 * Loads object_object_sets.csv, where each row links a parent ObjectID to a child object. The rows
 * are grouped by parent so one call returns every child of an object. ReadMasterData lets the base
 * fill masterData and then builds the grouping, and TryGetObjectObjectSet reads only that
 * grouping. Each row resolves its child ObjectMasterData from ObjectMaster while it is
 * constructed, so objects.csv must be loaded first.
 */
using System;
using System.Collections.Generic;


namespace Fenlaria.Common.Master
{
    /// <summary>
    /// オブジェクト構成オブジェクト設定マスタ
    /// </summary>
    public sealed class ObjectObjectSetMaster : FenlariaMaster<ObjectObjectSetMasterData>
    {
        #region SingletonPattern
        private static readonly ObjectObjectSetMaster instance = new ObjectObjectSetMaster();
        #endregion


        /// <summary>
        /// Maps each parent ObjectID to its rows. A list is created only together with its first
        /// row, so none is empty.
        /// </summary>
        Dictionary<int, List<ObjectObjectSetMasterData>> objectObjectSet = new Dictionary<int, List<ObjectObjectSetMasterData>>();


        #region Property

        override public string Filename { get { return "object_object_sets.csv"; } }
        public static ObjectObjectSetMaster Instance { get { return ObjectObjectSetMaster.instance; } }

        #endregion


        #region Constructor

        ObjectObjectSetMaster()
            : base()
        {
        }

        #endregion


        #region Method

        override protected Dictionary<int, ObjectObjectSetMasterData> createMasterData()
        {
            return new Dictionary<int, ObjectObjectSetMasterData>();
        }

        override public bool ReadMasterData(string filePath)
        {
            // Reset before loading, so a failed read leaves no stale groups from a previous file.
            objectObjectSet = new Dictionary<int, List<ObjectObjectSetMasterData>>();
            if (base.ReadMasterData(filePath))
            {
                foreach (ObjectObjectSetMasterData data in masterData.Values)
                {
                    // Despite its name, this holds child-object rows. Rows keep the enumeration
                    // order of masterData.Values.
                    List<ObjectObjectSetMasterData> dropItemSetList;
                    if (objectObjectSet.TryGetValue(data.ObjectID, out dropItemSetList))
                    {
                        dropItemSetList.Add(data);
                    }
                    else
                    {
                        dropItemSetList = new List<ObjectObjectSetMasterData>();
                        dropItemSetList.Add(data);
                        objectObjectSet.Add(data.ObjectID, dropItemSetList);
                    }
                }
                return true;
            }
            return false;
        }

        #endregion


        #region Method
        /// <summary>
        /// Returns the cached list itself on a hit, so edits by the caller change the grouping. On
        /// a miss it returns a fresh empty list and false.
        /// </summary>
        public bool TryGetObjectObjectSet(int objectId, out List<ObjectObjectSetMasterData> list)
        {
            if (objectObjectSet.TryGetValue(objectId, out list))
            {
                return true;
            }
            list = new List<ObjectObjectSetMasterData>();
            return false;
        }

        #endregion
    }


    /// <summary>
    /// オブジェクト構成オブジェクト設定マスタデータ
    /// </summary>
    public class ObjectObjectSetMasterData : IFenlariaMasterData
    {
        #region Enumerations

        /// <summary>
        /// Positions 0 to 2 of each CSV row. A shorter row raises IndexOutOfRangeException in the
        /// constructor.
        /// </summary>
        enum Column : byte
        {
            Id,
            ObjectId,
            ChildObjectId,
        };

        #endregion


        #region Variables

        readonly int id;
        readonly int objectId;
        readonly int childObjectId;
        readonly ObjectMasterData childObject;

        #endregion


        #region Properties

        public int ID { get { return this.id; } }
        public int ObjectID { get { return this.objectId; } }
        public int ChildObjectID { get { return this.childObjectId; } }
        public ObjectMasterData ChildObject { get { return this.childObject; } }

        #endregion


        #region Constructors

        public ObjectObjectSetMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.objectId = Utility.TryParseInt(masterData[(byte)Column.ObjectId], 0);
                this.childObjectId = Utility.TryParseInt(masterData[(byte)Column.ChildObjectId], 0);

                // Resolved once at construction into a readonly field, so a child ID not yet in
                // ObjectMaster stays unresolved. The lookup's boolean result is ignored.
                ObjectMaster.Instance.TryGetMasterData(this.childObjectId, out this.childObject);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Adds the first column, or "Empty", to the message and keeps the original
                // exception as the inner one.
                throw new System.IndexOutOfRangeException(" ObjectObjectSetMasterData:Num Of Column Error " + (masterData.Length == 0 ? "Empty" : masterData[(byte)Column.Id]), e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length == 0)
                {
                    throw new System.FormatException(" ObjectObjectSetMasterMasterData : Empty", e);
                }
                throw new System.FormatException(" ObjectObjectSetMasterMasterData : " + masterData[(byte)Column.Id], e);
            }
        }

        #endregion
    }
}
