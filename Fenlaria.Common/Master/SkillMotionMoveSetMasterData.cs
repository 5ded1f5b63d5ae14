/*
 * Parses one motion move-set row into an immutable record: its ID, the motion it belongs to, a
 * timing, a move ID and a move speed, each read from a fixed column. Short rows and parse failures
 * are rethrown with the row's first cell in the message, so the bad line can be found, and the
 * original is kept as the inner exception.
 */
using System;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    public class SkillMotionMoveSetMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Column indexes; a row needs at least five cells (0 to 4).
        /// </summary>
        protected enum Column : byte
        {
            Id = 0,
            MotionId = 1,
            Timing = 2,
            MoveId = 3,
            MoveSpeed = 4,
        }

        readonly int id;
        readonly int motionId;
        readonly float timing;
        readonly int moveId;
        /// <summary>
        /// Move speed is parsed and stored as an int, unlike timing, which is a float.
        /// </summary>
        readonly int moveSpeed;

        public int ID { get { return id; } }
        public int MotionID { get { return motionId; } }
        public float Timing { get { return timing; } }
        public int MoveID { get { return moveId; } }
        public int MoveSpeed { get { return moveSpeed; } }

        public SkillMotionMoveSetMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id]);
                motionId = Utility.TryParseInt(masterData[(int)Column.MotionId]);
                timing = Utility.TryParseFloat(masterData[(int)Column.Timing]);
                moveId = Utility.TryParseInt(masterData[(int)Column.MoveId]);
                moveSpeed = Utility.TryParseInt(masterData[(int)Column.MoveSpeed]);
            }
            catch (IndexOutOfRangeException e)
            {
                // The first cell, normally the ID text, names the row; an empty row gets "Empty"
                // instead.
                if (masterData.Length > 0)
                {
                    throw new IndexOutOfRangeException(" SkillMotionMoveSetMasterData:Num Of Column Error " + masterData[0],
                        e);
                }
                throw new IndexOutOfRangeException(" SkillMotionMoveSetMasterData:Num Of Column Error Empty",
                    e);
            }
            catch (FormatException e)
            {
                // Any FormatException from parsing is rewrapped in the same way.
                if (masterData.Length > 0)
                {
                    throw new FormatException(" SkillMotionMoveSetMasterData : " + masterData[0],
                        e);
                }
                throw new FormatException(" SkillMotionMoveSetMasterData : Empty",
                    e);
            }
        }
    }
}
