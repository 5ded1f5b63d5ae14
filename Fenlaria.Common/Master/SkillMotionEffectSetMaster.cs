/*
 * Loads motion effect set rows from skill_motion_effect_sets.csv through the shared loader and
 * groups them by motion ID, so one motion's effect rows come back as a single list. Skill rows
 * fetch these lists while they are constructed, so this master must be read before skills.csv.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public sealed class SkillMotionEffectSetMaster : FenlariaMaster<SkillMotionEffectSetMasterData>
    {
        public override string Filename
        {
            get { return "skill_motion_effect_sets.csv"; }
        }

        private static readonly SkillMotionEffectSetMaster instance = new SkillMotionEffectSetMaster();
        public static SkillMotionEffectSetMaster Instance
        {
            get { return instance; }
        }

        private Dictionary<int, List<SkillMotionEffectSetMasterData>> motionEffectSet = new Dictionary<int, List<SkillMotionEffectSetMasterData>>();

        private SkillMotionEffectSetMaster()
        {
        }
        protected override Dictionary<int, SkillMotionEffectSetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillMotionEffectSetMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // The dictionary is replaced rather than cleared, so lists already captured by skill
            // rows keep their contents, and a failed read leaves no groups.
            motionEffectSet = new Dictionary<int, List<SkillMotionEffectSetMasterData>>();

            if (base.ReadMasterData(filePath))
            {
                // Rows join their group in the order the dictionary enumerates them; no sorting by
                // timing is done here.
                foreach (var d in this.masterData.Values)
                {
                    List<SkillMotionEffectSetMasterData> list;
                    if (motionEffectSet.TryGetValue(d.MotionID, out list))
                    {
                        list.Add(d);
                    }
                    else
                    {
                        list = new List<SkillMotionEffectSetMasterData>();
                        list.Add(d);
                        motionEffectSet.Add(d.MotionID, list);
                    }
                }

                return true;
            }

            return false;
        }

        public bool TryGetSkillEffectSet(int motionId, out List<SkillMotionEffectSetMasterData> list)
        {
            if (motionEffectSet.TryGetValue(motionId, out list))
            {
                return true;
            }
                
            // A miss yields null, not an empty list, so callers must check for null before
            // iterating.
            list = null;
            return false;
        }

    }
}
