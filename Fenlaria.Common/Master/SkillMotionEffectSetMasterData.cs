/*
 * Parses one motion effect set row: its ID, the motion it belongs to, the effect to play and a
 * timing. It also resolves the effect's own master record by effect ID, once, at construction.
 * SkillEffectMaster must therefore be loaded first; otherwise Effect holds whatever that master
 * returns for a miss.
 */
using System;

namespace Fenlaria.Common.Master
{
    public class SkillMotionEffectSetMasterData : IFenlariaMasterData
    {
        protected enum Column : byte
        {
            Id = 0,
            MotionId = 1,
            EffectId = 2,
            Timing = 3,
        }

        readonly int id;
        readonly int motionId;
        readonly int effectId;
        readonly float timing;
        readonly SkillEffectMasterData effect;

        public int ID { get { return id; } }
        public int MotionID { get { return motionId; } }
        public int EffectID { get { return effectId; } }
        /// <summary>
        /// Spelled Timig; it returns the parsed timing column.
        /// </summary>
        public float Timig { get { return timing; } }
        public SkillEffectMasterData Effect { get { return effect; } }

        public SkillMotionEffectSetMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id]);
                motionId = Utility.TryParseInt(masterData[(int)Column.MotionId]);
                effectId = Utility.TryParseInt(masterData[(int)Column.EffectId]);
                timing = Utility.TryParseFloat(masterData[(int)Column.Timing]);
                // This reads EffectID, so effectId must already be assigned on the line above
                // before the lookup runs.
                SkillEffectMaster.Instance.TryGetMasterData(EffectID, out effect);
            }
            catch (IndexOutOfRangeException e)
            {
                // Reached when the row has fewer than four cells; the first cell labels the
                // message, or "Empty" when there is none.
                if (masterData.Length > 0)
                {
                    throw new IndexOutOfRangeException(" SkillMotionEffectSetMasterData:Num Of Column Error " + masterData[0],
                        e);
                }
                throw new IndexOutOfRangeException(" SkillMotionEffectSetMasterData:Num Of Column Error Empty",
                    e);
            }
            catch (FormatException e)
            {
                if (masterData.Length > 0)
                {
                    throw new FormatException(" SkillMotionEffectSetMasterData : " + masterData[0],
                        e);
                }
                throw new FormatException(" SkillMotionEffectSetMasterData : Empty",
                    e);
            }
        }
    }
}
