/*
 * Loads transport position rows from a CSV into two maps, one by row ID and one by the battle
 * field layout ID each row serves, and rejects a repeat in either. Each row packs its three
 * coordinates into one array and also carries a rotation and a transport type. A lookup by layout
 * ID never hands back null: on a miss it yields a shared, all-default instance.
 * BattleFieldLayoutMasterData stores whatever it gets, so its TransportPosition and
 * TransportRotation getters can be read without a null check.
 */
using System;
using System.Collections.Generic;


namespace Fenlaria.Common.Master
{
    public sealed class  BattleFieldLayoutTransportPositionMaster : FenlariaMaster<BattleFieldLayoutTransportPositionMasterData>
    {
        public override string Filename { get { return "battle_field_layout_transport_positions.csv"; } }
        private static readonly BattleFieldLayoutTransportPositionMaster instance = new BattleFieldLayoutTransportPositionMaster();
        public static BattleFieldLayoutTransportPositionMaster Instance { get { return instance; } }
        /// <summary>
        /// Index read by TryGetMasterDataByBattleFieldLayoutId; it holds at most one transport
        /// position per layout. It is cleared on every read.
        /// </summary>
        private Dictionary<int,BattleFieldLayoutTransportPositionMasterData> layoutIdMasterData = new Dictionary<int, BattleFieldLayoutTransportPositionMasterData>();
        private BattleFieldLayoutTransportPositionMaster(){}

        protected override Dictionary<int, BattleFieldLayoutTransportPositionMasterData> createMasterData()
        {
            return new Dictionary<int, BattleFieldLayoutTransportPositionMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            layoutIdMasterData.Clear();

            Dictionary<int, string[]> csvData;
            if (Utility.ConvertCSVToDictionary(filePath, out csvData))
            {
                foreach (var data in csvData.Values)
                {
                    var masterData = new BattleFieldLayoutTransportPositionMasterData(data);
                    try
                    {
                        // The layout ID is checked first, so a row that repeats both a layout ID
                        // and an ID is reported as a layout clash.
                        layoutIdMasterData.Add(masterData.BattleFieldLayoutID,masterData);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof (BattleFieldLayoutTransportPositionMasterData) + "BattleFieldLayoutID Key overlaps." + masterData.BattleFieldLayoutID, e);
                    }
                    try
                    {
                        this.masterData.Add(masterData.ID, masterData);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof (BattleFieldLayoutTransportPositionMasterData) + " ID Key overlaps." + masterData.ID, e);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false on a miss but still fills data with the shared default: ID 0, position
        /// {0,0,0}, rotation 0 and type Unknown. Callers that ignore the result therefore get
        /// zeros.
        /// </summary>
        public bool TryGetMasterDataByBattleFieldLayoutId( int battleFieldLayoutID , out BattleFieldLayoutTransportPositionMasterData data)
        {
            if (layoutIdMasterData.TryGetValue(battleFieldLayoutID, out data)) { return true; }
            data = BattleFieldLayoutTransportPositionMasterData.DefaultBattleFieldLayoutTransportPositionMasterData;
            return false;
        }

    }

    public class BattleFieldLayoutTransportPositionMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// One instance shared by every miss, built through the private constructor.
        /// </summary>
        public static readonly BattleFieldLayoutTransportPositionMasterData DefaultBattleFieldLayoutTransportPositionMasterData = new BattleFieldLayoutTransportPositionMasterData();

        protected enum Column : byte
        {
            Id,
            Name,
            BattleFieldLayoutId,
            PositionX,
            PositionY,
            PositionZ,
            Rotation,
            TransportTypeId,
        }

        /// <summary>
        /// The integer column is cast without a range check, so an unlisted number such as 5 is
        /// kept as an unnamed enum value.
        /// </summary>
        public enum TransportType : int
        {
            Unknown = 0,
            Jump = 1,
            Warp = 2,
      }

        // masterdata
        private readonly int id;
        public int ID { get { return id; } }

        private readonly string name;
        public string Name { get { return name; } }

        private readonly int battleFieldLayoutId;
        public int BattleFieldLayoutID { get { return battleFieldLayoutId; } }

        private readonly float[] position;
        public float[] Position { get { return position; } }

        private readonly float rotation;
        public float Rotation { get { return rotation; } }

        private readonly TransportType transport;
        public TransportType Transport { get { return transport; } }

        public BattleFieldLayoutTransportPositionMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id]);
                name = masterData[(int)Column.Name];
                battleFieldLayoutId = Utility.TryParseInt(masterData[(int)Column.BattleFieldLayoutId]);
                // Three columns become one array in X, Y, Z order; for example, fields "1.5", "0"
                // and "-2" give {1.5, 0, -2}.
                position = new[]{Utility.TryParseFloat(masterData[(int)Column.PositionX]),Utility.TryParseFloat(masterData[(int)Column.PositionY]),Utility.TryParseFloat(masterData[(int)Column.PositionZ])};
                rotation = Utility.TryParseFloat(masterData[(int)Column.Rotation]);
                transport = (TransportType)Utility.TryParseInt(masterData[(int)Column.TransportTypeId]);
            }
            catch (IndexOutOfRangeException e)
            {
                throw new IndexOutOfRangeException(
                   masterData.Length != 0
                        ? " BattleFieldLayoutTransportPositionMasterData:Num Of Column Error " + masterData[(int)Column.Id]
                            : " BattleFieldLayoutTransportPositionMasterData:Num Of Column Error Empty",
                    e);
            }
            catch (FormatException e)
            {
                throw new FormatException(" BattleFieldLayoutTransportPositionMasterData : " +
                                          (masterData.Length != 0 ? masterData[(int)Column.Id] : "Empty"), e);
            }

        }

        /// <summary>
        /// Backs the default instance. Its position is a zero-filled three-element array, so
        /// Position always has length 3 even on a miss.
        /// </summary>
        private BattleFieldLayoutTransportPositionMasterData()
        {
            id = 0;
            name = "";
            battleFieldLayoutId = 0;
            position = new float[3];
            rotation = 0;
            transport = TransportType.Unknown;
        }

    }

}
