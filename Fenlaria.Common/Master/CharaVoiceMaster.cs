/*
 * Defines the character voice master, a singleton keyed by ID whose rows carry a name and a queue
 * name read from three CSV columns. It adds no secondary index and does not override
 * ReadMasterData, so loading follows the base class.
 */
using System;
using System.Collections.Generic;


namespace Fenlaria.Common.Master
{
    public sealed class CharaVoiceMaster : FenlariaMaster<CharaVoiceMasterData>
    {
        public override string Filename { get { return "character_voices.csv"; } }
        private static readonly CharaVoiceMaster instance = new CharaVoiceMaster();
        public static CharaVoiceMaster Instance { get { return instance; } }

        private CharaVoiceMaster(){}

        protected override Dictionary<int, CharaVoiceMasterData> createMasterData()
        {
            return new Dictionary<int, CharaVoiceMasterData>();
        }

    }

    public class CharaVoiceMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Protected, so a derived row type can reuse the positions; a row needs at least three
        /// fields.
        /// </summary>
        protected enum Column : byte
        {
            Id,
            Name,
            QueueName,
        }

        // masterdata
        private readonly int id;
        public int ID { get { return id; } }

        private readonly string name;
        public string Name { get { return name; } }

        private readonly string queueName;
        public string QueueName { get { return queueName; } }

        public CharaVoiceMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id]);
                name = masterData[(int)Column.Name];
                queueName = masterData[(int)Column.QueueName];
            }
            catch (IndexOutOfRangeException e)
            {
                // The message uses the text CharacterVoiceMasterData, not the class name, so that
                // is the text to search for when tracing a load error.
                throw new IndexOutOfRangeException(
                   masterData.Length != 0
                        ? " CharacterVoiceMasterData:Num Of Column Error " + masterData[(int)Column.Id]
                            : " CharacterVoiceMasterData:Num Of Column Error Empty",
                    e);
            }
            catch (FormatException e)
            {
                throw new FormatException(" CharacterVoiceMasterData : " +
                                          (masterData.Length != 0 ? masterData[(int)Column.Id] : "Empty"), e);
            }

        }

    }

}
