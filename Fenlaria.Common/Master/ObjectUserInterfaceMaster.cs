/*
 * Keeps the object UI table as one shared instance keyed by ID. FenlariaMaster reads
 * object_user_interfaces.csv and builds an ObjectUserInterfaceMasterData from each row through
 * that type's string[] constructor. This class only names the file and creates the dictionary.
 * Each row holds just the ID taken from its first cell.
 */
using System;
using System.Collections.Generic;


namespace Fenlaria.Common.Master
{
    /// <summary>
    /// オブジェクトUIマスタ
    /// </summary>
    public sealed class ObjectUserInterfaceMaster : FenlariaMaster<ObjectUserInterfaceMasterData>
    {
        #region SingletonPattern

        private static readonly ObjectUserInterfaceMaster instance = new ObjectUserInterfaceMaster();

        #endregion


        #region Properties

        override public string Filename { get { return "object_user_interfaces.csv"; } }
        /// <summary>
        /// Returns the instance created at type initialization; the private constructor keeps it
        /// the only one.
        /// </summary>
        public static ObjectUserInterfaceMaster Instance { get { return ObjectUserInterfaceMaster.instance; } }

        #endregion


        #region Constructor

        ObjectUserInterfaceMaster()
            : base()
        {
        }

        #endregion


        #region Method

        /// <summary>
        /// Runs once in the base constructor and again at every read, so it returns a new
        /// dictionary each time rather than a shared one.
        /// </summary>
        override protected Dictionary<int, ObjectUserInterfaceMasterData> createMasterData()
        {
            return new Dictionary<int, ObjectUserInterfaceMasterData>();
        }

        #endregion
    }



    /// <summary>
    /// オブジェクトUIマスタデータ
    /// </summary>
    public class ObjectUserInterfaceMasterData : IFenlariaMasterData
    {
        #region Enumerations

        protected enum Column : byte
        {
            Id,
        };

        #endregion


        #region Variables

        readonly int id;

        #endregion


        #region Properties

        public int ID { get { return this.id; } }

        #endregion


        #region Constructors

        public ObjectUserInterfaceMasterData(string[] masterData)
        {
            try
            {
                // The first cell becomes the ID. ObjectMaster rows reach this table through their
                // UserInterface property, which MasterTests resolves to ID 1.
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
            }
            catch (IndexOutOfRangeException e)
            {
                throw new IndexOutOfRangeException(" ObjectUserInterfaceMasterData:Num Of Column Error Empty", e);
            }
            catch (FormatException e)
            {
                throw new FormatException(" ObjectUserInterfaceMasterData : " + masterData[0], e);
            }
        }

        #endregion
    }
}
