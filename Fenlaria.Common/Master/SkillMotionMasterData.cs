/*
 * Parses one motion row, with ID, name, file and length. It attaches the move-set rows that
 * SkillMotionMoveSetMaster grouped under the same ID. The attachment happens once in the
 * constructor, so the move-set master must be loaded before skill_motions.csv, and later reloads
 * do not reach rows already built.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public class SkillMotionMasterData : IFenlariaMasterData
    {
        protected enum Column : byte
        {
            Id = 0,
            Name = 1,
            File = 2,
            Length = 3,
        }

        readonly int id;
        readonly string name;
        readonly string file;
        readonly float length;
        /// <summary>
        /// Null when no move-set rows share this motion's ID, because SkillMotionMoveSetMaster
        /// returns null on a miss.
        /// </summary>
        readonly List<SkillMotionMoveSetMasterData> moveSetList;

        public int ID { get { return id; } }
        public string Name { get { return name; } }
        public string File { get { return file; } }
        public float Length { get { return length; } }
        public List<SkillMotionMoveSetMasterData> MoveSetList { get { return moveSetList; } }

        public SkillMotionMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id]);
                name = masterData[(int)Column.Name];
                file = masterData[(int)Column.File];
                length = Utility.TryParseFloat(masterData[(int)Column.Length]);
                // Keyed by this row's own id, which is parsed first; the returned bool is ignored.
                SkillMotionMoveSetMaster.Instance.TryGetMoveSet(id,out moveSetList);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Reached when the row has fewer than four cells; the first cell, or "Empty",
                // labels the message.
                if (masterData.Length > 0)
                {
                    throw new System.IndexOutOfRangeException(" SkillMotionMasterData:Num Of Column Error " + masterData[0],
                        e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" SkillMotionMasterData:Num Of Column Error Empty",
                        e);
                }
            }
            catch (System.FormatException e)
            {
                if (masterData.Length > 0)
                {
                    throw new System.FormatException(" SkillMotionMasterData : " + masterData[0],
                        e);
                }
                else
                {
                    throw new System.FormatException(" SkillMotionMasterData : Empty",
                        e);
                }
            }

        }

    }
}
