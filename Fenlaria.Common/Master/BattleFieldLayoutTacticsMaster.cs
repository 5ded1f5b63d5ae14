/*
 * Loads tactics rows from a CSV and indexes them by the battle field layout each row belongs to
 * rather than by the row's own ID. BattleFieldLayoutMasterData uses that index to ask for a
 * layout's tactical number. A second row naming the same layout aborts the read with an
 * ArgumentException. Layouts copy the number when they are built, so they only see tactics rows
 * that were loaded by then.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public sealed class BattleFieldLayoutTacticsMaster : FenlariaMaster<BattleFieldLayoutTacticsMasterData>
    {
        public override string Filename { get { return "battle_field_layout_tactics.csv"; } }
        private static readonly BattleFieldLayoutTacticsMaster instance = new BattleFieldLayoutTacticsMaster();
        public static BattleFieldLayoutTacticsMaster Instance { get { return instance; } }
        private BattleFieldLayoutTacticsMaster() { }

        protected override Dictionary<int, BattleFieldLayoutTacticsMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldLayoutTacticsMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // A fresh map replaces any earlier one. If CSV conversion fails, the map stays empty
            // and false is returned.
            masterData = createMasterData();
            masterData.Clear();

            Dictionary<int, string[]> csvData;
            if (Utility.ConvertCSVToDictionary(filePath, out csvData))
            {
                foreach (var data in csvData.Values)
                {
                    var masterData = new BattleFieldLayoutTacticsMasterData(data);

                    try
                    {
                        // Keyed by BattleFieldLayoutID, not ID: two rows with different IDs but
                        // the same layout ID collide here.
                        this.masterData.Add(masterData.BattleFieldLayoutID, masterData);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(BattleFieldLayoutTacticsMasterData) + " Key(MapLayoutID) overlaps." + masterData.BattleFieldLayoutID, e);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// On a miss, data is null and the result is false; the layout master then falls back to a
        /// tactical number of -1.
        /// </summary>
        public bool TryGetMasterDataByBattleFieldLayoutID(int battleFieldLayoutId, out BattleFieldLayoutTacticsMasterData data)
        {
            if (masterData.TryGetValue(battleFieldLayoutId, out data)) { return true; }
            data = null;
            return false;
        }
    }

    public class BattleFieldLayoutTacticsMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Fields 0 to 2 of a row; a row with fewer than three fields throws
        /// IndexOutOfRangeException.
        /// </summary>
        private enum Column : byte
        {
            ID,
            BattleFieldLayoutId,
            TacticalNumber,
        }

        // masterdata
        private readonly int id;
        public int ID { get { return id; } }

        private readonly int battleFieldLayoutId;
        public int BattleFieldLayoutID { get { return battleFieldLayoutId; } }

        private readonly int tacticalNumber;
        public int TacticalNumber { get { return tacticalNumber; } }

        public BattleFieldLayoutTacticsMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.ID]);
                battleFieldLayoutId = Utility.TryParseInt(masterData[(int)Column.BattleFieldLayoutId]);
                tacticalNumber = Utility.TryParseInt(masterData[(int)Column.TacticalNumber]);

            }
            catch (IndexOutOfRangeException e)
            {
                // A non-empty row has field 0, so its ID text can be put in the message without
                // another out-of-range error.
                throw new IndexOutOfRangeException(
                   masterData.Length != 0
                        ? " BattleFieldLayoutTacticsMasterData:Num Of Column Error " + masterData[(int)Column.ID]
                            : " BattleFieldLayoutTacticsMasterData:Num Of Column Error Empty",
                    e);
            }
            catch (FormatException e)
            {
                throw new FormatException(" BattleFieldLayoutTacticsMasterData : " +
                                          (masterData.Length != 0 ? masterData[(int)Column.ID] : "Empty"), e);
            }

        }
    }
}
