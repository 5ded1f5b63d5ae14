/*
 * Holds the battle rule table as a singleton keyed by row ID. The generic reader in FenlariaMaster
 * reads battle_rules.csv, builds one BattleRuleMasterData per row through its string[] constructor
 * and stores it under ID. This class supplies only the file name and the empty dictionary.
 * BattleFieldMaster rows reach these rows through their BattleRule property.
 */
using System;
using System.Collections.Generic;


namespace Fenlaria.Common.Master
{
    /// <summary>
    /// バトルルールマスタ
    /// </summary>
    public sealed class BattleRuleMaster : FenlariaMaster<BattleRuleMasterData>
    {
        #region SingletonPattern

        private static readonly BattleRuleMaster instance = new BattleRuleMaster();

        #endregion


        #region Properties

        override public string Filename { get { return "battle_rules.csv"; } }
        public static BattleRuleMaster Instance { get { return BattleRuleMaster.instance; } }

        #endregion


        #region Constructor

        BattleRuleMaster()
            : base()
        {
        }

        #endregion


        #region Method

        /// <summary>
        /// The base calls this from its constructor and again at the start of every ReadMasterData,
        /// so it must hand back a new, empty dictionary each time for a reload to start clean.
        /// </summary>
        override protected Dictionary<int, BattleRuleMasterData> createMasterData()
        {
            return new Dictionary<int, BattleRuleMasterData>();
        }

        #endregion
    }



    /// <summary>
    /// バトルルールマスタデータ
    /// </summary>
    public class BattleRuleMasterData : IFenlariaMasterData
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

        public BattleRuleMasterData(string[] masterData)
        {
            try
            {
                // Column.Id casts to index 0, so the ID is the row's first cell, and a row with no
                // cells ends in the IndexOutOfRangeException handler.
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
            }
            catch (IndexOutOfRangeException e)
            {
                throw new IndexOutOfRangeException(" BattleRuleMasterData:Num Of Column Error Empty", e);
            }
            catch (FormatException e)
            {
                throw new FormatException(" BattleRuleMasterData : " + masterData[0], e);
            }
        }

        #endregion
    }
}
