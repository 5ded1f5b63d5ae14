/*
 * Loads objects.csv into ObjectMasterData records through the shared master base. Each record
 * holds display text, asset and effect file names, and IDs that tie the object to other masters.
 * While a row is parsed, the constructor pulls the matching entries from ObjectParameterMaster,
 * ObjectUserInterfaceMaster and ObjectNameMaster, so those masters must be loaded first for the
 * links to resolve. The resolved references are readonly and never refreshed afterwards. Drop
 * pairs an item ID with a drop rate taken from a drop-set row.
 */
using System;
using System.Collections.Generic;


namespace Fenlaria.Common.Master
{
    /// <summary>
    /// オブジェクトマスタ
    /// </summary>
    public sealed class ObjectMaster : FenlariaMaster<ObjectMasterData>
    {
        #region SingletonPattern
        private static readonly ObjectMaster instance = new ObjectMaster();
        #endregion


        #region Property

        override public string Filename { get { return "objects.csv"; } }
        public static ObjectMaster Instance { get { return ObjectMaster.instance; } }

        #endregion


        #region Constructor

        ObjectMaster()
            : base()
        {
        }

        #endregion


        #region Method

        override protected Dictionary<int, ObjectMasterData> createMasterData()
        {
            return new Dictionary<int, ObjectMasterData>();
        }

        #endregion
    }


    /// <summary>
    /// オブジェクトマスタデータ
    /// </summary>
    public class ObjectMasterData : IFenlariaMasterData
    {
        #region Enumerations

        enum Column : int
        {
            Id,
            /// <summary>
            /// Unused column kept so that later columns stay at their positions. Removing it would
            /// shift every following index by one.
            /// </summary>
            _not_used_OldId,
            Name,
            Description,
            AssetPath,
            File,
            FileRed,
            FileBlue,
            BirthFile,
            BirthSeFile,
            LostFile,
            LostSeFile,
            ObjectUserInterface,
            EntrantType,
            Parameter,
            Npc,
            IsBreakable,
            CollisionRatio,
            AtBreakSkill,
        };

        #endregion


        #region Variables

        readonly int id;
        readonly string name;
        readonly string description;

        readonly string assetPath;
        /// <summary>
        /// One file name per TeamType value, indexed by the team enum's numeric value.
        /// </summary>
        readonly string[] filename;
        readonly string birthFile;
        readonly string birthSeFile;
        readonly string lostFile;
        readonly string lostSeFile;

        readonly int userInterfaceId;
        readonly GameParameter.EntrantType entrant;

        readonly int parameterId;
        readonly int npcId;

        readonly bool isBreakable;
        readonly int collisionRatio;
        readonly int atBreakSkillId;

        readonly ObjectParameterMasterData objectParameter;
        readonly ObjectUserInterfaceMasterData userInterface;

        /// <summary>
        /// Null when no name entry exists for this object, which makes Name fall back to the CSV
        /// text.
        /// </summary>
        readonly Fenlaria.Common.XwMaster.ObjectNameMasterData objectNameMaster;
        #endregion


        #region Properties

        public int ID { get { return this.id; } }
        /// <summary>
        /// Prefers the name from ObjectNameMaster when one was found, and otherwise returns the
        /// Name column.
        /// </summary>
        public string Name { get { return objectNameMaster == null ? name : objectNameMaster.Name; } }
        public string Description { get { return this.description; } }

        public string AssetPath { get { return this.assetPath; } }
        public string[] Filename { get { return this.filename; } }
        public string BirthFile { get { return this.birthFile; } }
        public string BirthSeFile { get { return this.birthSeFile; } }
        public string LostFile { get { return this.lostFile; } }
        public string LostSeFile { get { return this.lostSeFile; } }

        public int UserInterfaceId { get { return this.userInterfaceId; } }
        public GameParameter.EntrantType Entrant { get { return this.entrant; } }

        public int ParameterID { get { return this.parameterId; } }
        public int NpcID { get { return this.npcId; } }

        public bool IsBreakable { get { return this.isBreakable; } }
        public int CollisionRatio { get { return this.collisionRatio; } }
        public int AtBreakSkillID { get { return this.atBreakSkillId; } }

        /// <summary>
        /// Read through objectParameter. ObjectParameterMaster substitutes a default instance on a
        /// miss, so an unknown ParameterID gives 0 experience and 0 money here.
        /// </summary>
        public int Experience { get { return this.objectParameter.Experience; } }
        public int Money { get { return this.objectParameter.Money; } }

        public ObjectParameterMasterData ObjectParameter { get { return this.objectParameter; } }
        public ObjectUserInterfaceMasterData UserInterface { get { return this.userInterface; } }
        
        #endregion


        #region Constructors

        public ObjectMasterData(string[] masterData)
        {
            try
            {
                // Sized by the number of TeamType values so each team's file has a slot. Slot 0
                // takes the File column, and the Red and Blue slots take FileRed and FileBlue.
                this.filename = new string[Enum.GetValues(typeof(GameParameter.TeamType)).Length];

                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.description = masterData[(int)Column.Description];

                this.assetPath = masterData[(int)Column.AssetPath];
                this.filename[0] = masterData[(int)Column.File];
                this.filename[(int)GameParameter.TeamType.Red] = masterData[(int)Column.FileRed];
                this.filename[(int)GameParameter.TeamType.Blue] = masterData[(int)Column.FileBlue];
                this.birthFile = masterData[(int)Column.BirthFile];
                this.birthSeFile = masterData[(int)Column.BirthSeFile];
                this.lostFile = masterData[(int)Column.LostFile];
                this.lostSeFile = masterData[(int)Column.LostSeFile];

                this.userInterfaceId = Utility.TryParseInt(masterData[(int)Column.ObjectUserInterface], 0);
                // The parsed number is cast straight to EntrantType with no range check, so the
                // column must hold a numeric value of that enum.
                this.entrant = (GameParameter.EntrantType)Utility.TryParseInt(masterData[(int)Column.EntrantType], 0);

                this.parameterId = Utility.TryParseInt(masterData[(int)Column.Parameter], 0);
                this.npcId = Utility.TryParseInt(masterData[(int)Column.Npc], 0);

                // True only when the column parses to exactly 1. A value such as "2" gives false.
                this.isBreakable = Utility.TryParseInt(masterData[(int)Column.IsBreakable], 0) == 1;
                this.collisionRatio = Utility.TryParseInt(masterData[(int)Column.CollisionRatio], 0);
                this.atBreakSkillId = Utility.TryParseInt(masterData[(int)Column.AtBreakSkill], 0);

                // The boolean results are ignored. For parameters, the master's override still
                // supplies a default record when the ID is unknown.
                ObjectParameterMaster.Instance.TryGetMasterData(this.ParameterID, out this.objectParameter);
                ObjectUserInterfaceMaster.Instance.TryGetMasterData(this.userInterfaceId, out this.userInterface);

                // Set to null explicitly on a failed lookup, so Name's fallback does not depend on
                // what the out argument received.
                if (!Fenlaria.Common.XwMaster.ObjectNameMaster.Instance.TryGetMasterDataByObjectId(this.id, out this.objectNameMaster))
                {
                    this.objectNameMaster = null;
                }
            }
            catch (IndexOutOfRangeException e)
            {
                // Reports the first column, or "Empty", so the faulty row can be located, and
                // keeps the original exception as the inner one.
                throw new IndexOutOfRangeException(" ObjectMasterData:Num Of Column Error " + (masterData.Length == 0 ? "Empty" : masterData[0]), e);
            }
            catch (FormatException e)
            {
                if (masterData.Length == 0)
                {
                    throw new FormatException(" ObjectMasterData : Empty", e);
                }
                throw new FormatException(" ObjectMasterData : " + masterData[0], e);
            }
        }

        #endregion


        #region Data container class

        /// <summary>
        /// Pairs a drop row's ItemID with its DropRate, which is exposed as Weight.
        /// </summary>
        public struct Drop
        {
            readonly int item;
            readonly int weight;


            public Drop(ObjectDropItemSetMasterData dropItemSetList)
            {
                this.item = dropItemSetList.ItemID;
                this.weight = dropItemSetList.DropRate;
            }

            public int Item { get { return this.item; } }
            public int Weight { get { return this.weight; } }

        }
        #endregion
    }
}
