/*
 * Parses one super-armor row into an immutable record: its ID, owning skill ID, a start timing and
 * a time, each read from a fixed column. Short rows and parse failures are rethrown with the row's
 * first cell, or "Empty", in the message, and the original is kept as the inner exception.
 */
using System;

namespace Fenlaria.Common.Master
{
    public class SkillSuperArmorSetMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Column indexes; a row needs at least four cells (0 to 3).
        /// </summary>
        protected enum Column : byte
        {
            Id = 0,
            SkillId = 1,
            StartTiming = 2,
            Time = 3,
        }

        readonly int id;
        readonly int skillId;
        readonly float startTiming;
        readonly float time;

        public int ID { get { return id; } }
        public int SkillID { get { return skillId; } }
        public float StartTiming { get { return startTiming; } }
        public float Time { get { return time; } }

        public SkillSuperArmorSetMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id]);
                skillId = Utility.TryParseInt(masterData[(int)Column.SkillId]);
                startTiming = Utility.TryParseFloat(masterData[(int)Column.StartTiming]);
                time = Utility.TryParseFloat(masterData[(int)Column.Time]);
            }
            catch (IndexOutOfRangeException e)
            {
                // Fires when the row is too short for column 3; a row that has any cells reports
                // its first one.
                if (masterData.Length > 0)
                {
                    throw new IndexOutOfRangeException(" SkillSuperArmorSetMasterData:Num Of Column Error " + masterData[0],
                        e);
                }
                throw new IndexOutOfRangeException(" SkillSuperArmorSetMasterData:Num Of Column Error Empty",
                    e);
            }
            catch (FormatException e)
            {
                // Any FormatException from parsing is rewrapped in the same way.
                if (masterData.Length > 0)
                {
                    throw new FormatException(" SkillSuperArmorSetMasterData : " + masterData[0],
                        e);
                }
                throw new FormatException(" SkillSuperArmorSetMasterData : Empty",
                    e);
            }
        }
    }
}
