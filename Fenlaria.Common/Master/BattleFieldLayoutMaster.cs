/*
 * Loads battle field layout rows from a CSV into two lookups: one keyed by layout ID, and one that
 * groups layouts by battle field ID and then layout ID. ReadMasterData turns each row into a
 * BattleFieldLayoutMasterData, drops rows flagged disabled, and files the rest into both lookups.
 * Each row's constructor looks up the tactics, chain set and transport position singletons by its
 * own layout ID and copies their values. Those values therefore reflect only what those masters
 * hold when this file is read. Callers fetch all layouts of one battle field through
 * TryGetMastarDataByBattleFieldId.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    public sealed class BattleFieldLayoutMaster : FenlariaMaster<BattleFieldLayoutMasterData>
    {
        public override string Filename { get { return "battle_field_layouts.csv"; } }
        private static readonly BattleFieldLayoutMaster instance = new BattleFieldLayoutMaster();
        public static BattleFieldLayoutMaster Instance { get { return instance; } }

        /// <summary>
        /// Secondary index from battle field ID to an inner map of layout ID to row. For example,
        /// rows with IDs 10 and 11 that both sit on battle field 3 give {3: {10: row10, 11:
        /// row11}}.
        /// </summary>
        private Dictionary<int, Dictionary<int, BattleFieldLayoutMasterData>> battleFieldIdMasterData = new Dictionary<int, Dictionary<int, BattleFieldLayoutMasterData>>();
        private BattleFieldLayoutMaster(){}

        protected override Dictionary<int, BattleFieldLayoutMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldLayoutMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // The ID map is assigned fresh and the grouping index cleared before parsing, so a
            // reload never mixes in rows from an earlier read. If the CSV cannot be converted,
            // both stay empty and false is returned.
            masterData = createMasterData();
            masterData.Clear();
            battleFieldIdMasterData.Clear();

            Dictionary<int, string[]> csvData;
            if (Utility.ConvertCSVToDictionary(filePath, out csvData))
            {
                foreach (var data in csvData.Values)
                {
                    var masterData = new BattleFieldLayoutMasterData(data);
                    // Disabled rows reach neither lookup, so their IDs never take part in the
                    // duplicate checks.
                    if (masterData.Disable == false)
                    {
                        // The grouping index is filled before the ID map. A repeated ID then makes
                        // the Add below throw, which aborts the whole read with the offending ID
                        // in the message.
                        AddMapData(masterData);
                        try
                        {
                            this.masterData.Add(masterData.ID, masterData);
                        }
                        catch (ArgumentException e)
                        {
                            throw new ArgumentException(typeof (BattleFieldLayoutMasterData) + " Key overlaps." + masterData.ID, e);
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Files a row under its battle field, creating the inner map on first use. A second row
        /// with the same layout ID under the same battle field is skipped here rather than
        /// rejected; the ID map's Add is what reports the repeat.
        /// </summary>
        private void AddMapData(BattleFieldLayoutMasterData data)
        {
            try
            {
                if (!battleFieldIdMasterData.ContainsKey(data.BattleFieldID))
                {
                    battleFieldIdMasterData.Add(data.BattleFieldID, new Dictionary<int, BattleFieldLayoutMasterData>());
                }

                Dictionary<int, BattleFieldLayoutMasterData> layoutDatas;
                if (battleFieldIdMasterData.TryGetValue(data.BattleFieldID, out layoutDatas))
                {
                    if (!layoutDatas.ContainsKey(data.ID))
                    {
                        layoutDatas.Add(data.ID, data);
                    }
                }
            }
            catch (ArgumentException e)
            {
                throw new ArgumentException(typeof(BattleFieldLayoutMasterData) + "BattleFieldID Key overlaps." + data.ID, e);
            }
        }
        /// <summary>
        /// Hands back the inner map itself, not a copy. For an unknown battle field ID the result
        /// is false and dic is null.
        /// </summary>
        public bool TryGetMastarDataByBattleFieldId(int battleFieldId, out Dictionary<int,BattleFieldLayoutMasterData> dic )
        {
            return battleFieldIdMasterData.TryGetValue(battleFieldId, out dic);
        }




    }

    public class BattleFieldLayoutMasterData : IFenlariaMasterData, IMapLayoutMasterData
    {
        /// <summary>
        /// Byte-backed field positions of a CSV row: ID is field 0 and Disable is field 10. A row
        /// with fewer than 11 fields therefore throws IndexOutOfRangeException.
        /// </summary>
        private enum Column : byte
        {
            ID,
            Name,
            BattleFieldID,
            ObjID,
            TeamType,
            PosX,
            PosY,
            PosZ,
            Angle,
            RespawnTime,
            Disable,
        }

        // masterdata
        private readonly int id;
        public int ID { get { return id; } }

        private readonly string name;
        public string Name { get { return name; } }

        private readonly int battleFieldId;
        public int BattleFieldID { get { return battleFieldId; } }

        private readonly int objId;
        public int ObjID { get { return objId; } }

        private readonly TeamType teamType;
        public TeamType TeamType { get { return teamType; } }

        private readonly float positionX;
        public float PositionX { get { return positionX; } }

        private readonly float positionY;
        public float PositionY { get { return positionY; } }

        private readonly float positionZ;
        public float PositionZ { get { return positionZ; } }

        private readonly int angle;
        public int Angle { get { return angle; } }

        private readonly int popInterval;
        public int RespawnTime { get { return popInterval; } }

        private readonly bool disable;
        public bool Disable { get { return disable; } }

        /// <summary>
        /// Copied from the tactics master at construction; it is -1 when no tactics row names this
        /// layout ID.
        /// </summary>
        private readonly int tacticalNumber;

        public int TacticalNumber
        {
            get { return tacticalNumber; }
        }

        /// <summary>
        /// Copied from the chain set master; it is 0 when this layout has no chain entry.
        /// </summary>
        private readonly int chainLayoutId;
        public int ChainLayoutID { get { return chainLayoutId; } }

        /// <summary>
        /// Always set once construction completes. On a miss the transport master returns its
        /// shared default, whose position is {0,0,0} and whose rotation is 0.
        /// </summary>
        private readonly BattleFieldLayoutTransportPositionMasterData transportPosition;
        /// <summary>
        /// Returns the stored three-element X, Y, Z array without copying. Every layout with no
        /// transport entry shares the default's array.
        /// </summary>
        public float[] TransportPosition { get {return transportPosition.Position; } }
        public float TransportRotation { get { return  transportPosition.Rotation; } }


        public BattleFieldLayoutMasterData(string[] masterData)
        {

            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.ID]);
                name = masterData[(int)Column.Name];
                battleFieldId = Utility.TryParseInt(masterData[(int)Column.BattleFieldID]);
                objId = Utility.TryParseInt(masterData[(int)Column.ObjID]);
                teamType = (TeamType)Utility.TryParseInt(masterData[(int)Column.TeamType]);
                positionX = Utility.TryParseFloat(masterData[(int)Column.PosX]);
                positionY = Utility.TryParseFloat(masterData[(int)Column.PosY]);
                positionZ = Utility.TryParseFloat(masterData[(int)Column.PosZ]);
                angle = Utility.TryParseInt(masterData[(int)Column.Angle]);
                popInterval = Utility.TryParseInt(masterData[(int)Column.RespawnTime]);
                disable = false;
                int disableInt = Utility.TryParseInt(masterData[(int)Column.Disable]); 
                // Only the value 1 disables a row; 0, 2 or any other number keeps it.
                disable = disableInt == 1;
                BattleFieldLayoutTacticsMasterData battleFieldLayoutTacticsMasterData;
                if (BattleFieldLayoutTacticsMaster.Instance.TryGetMasterDataByBattleFieldLayoutID(ID,out battleFieldLayoutTacticsMasterData))
                {
                    tacticalNumber = battleFieldLayoutTacticsMasterData.TacticalNumber;
                }
                else
                {
                    tacticalNumber = -1;
                }
                BattleFieldLayoutChainSetMasterData battleFieldLayoutChainSetMasterData;
                if (BattleFieldLayoutChainSetMaster.Instance.TryGetMasterDataByBattleFieldLayoutID(ID,out battleFieldLayoutChainSetMasterData))
                {
                    chainLayoutId = battleFieldLayoutChainSetMasterData.ChainBattleFieldLayoutID;
                }
                else
                {
                    chainLayoutId = 0;
                }
                BattleFieldLayoutTransportPositionMaster.Instance.TryGetMasterDataByBattleFieldLayoutId(ID,out transportPosition);
            }
            catch (IndexOutOfRangeException e)
            {
                // A non-empty row always has field 0, so its raw ID text can be quoted to locate
                // the short row. An empty row gets the Empty wording instead of being indexed.
                throw new IndexOutOfRangeException(
                   masterData.Length != 0
                        ? " BattleFieldLayoutMasterData:Num Of Column Error " + masterData[(int)Column.ID]
                            : " BattleFieldLayoutMasterData:Num Of Column Error Empty",
                    e);
            }
            catch (FormatException e)
            {
                // Parse failures are rethrown with the row's raw ID text, and the original
                // exception is kept as the inner one.
                throw new FormatException(" BattleFieldLayoutMasterData : " +
                                          (masterData.Length != 0 ? masterData[(int)Column.ID] : "Empty"), e);
            }

        }

    }

}
