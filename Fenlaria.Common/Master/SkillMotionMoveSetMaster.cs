/*
 * Loads motion move-set rows from skill_motion_move_sets.csv through the shared loader and groups
 * them by motion ID for TryGetMoveSet. Motion rows call TryGetMoveSet while they are built, so
 * this master must be read before skill_motions.csv.
 */
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    public sealed class SkillMotionMoveSetMaster : FenlariaMaster<SkillMotionMoveSetMasterData>
    {
        public override string Filename
        {
            get { return "skill_motion_move_sets.csv"; }
        }

        private static readonly SkillMotionMoveSetMaster instance = new SkillMotionMoveSetMaster();
        public static SkillMotionMoveSetMaster Instance
        {
            get { return instance; }
        }

        private Dictionary<int, List<SkillMotionMoveSetMasterData>> motionMoveSet = new Dictionary<int, List<SkillMotionMoveSetMasterData>>();

        private SkillMotionMoveSetMaster()
        {
        }
        protected override Dictionary<int, SkillMotionMoveSetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillMotionMoveSetMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // A fresh dictionary is created on each read. Lists already held by motion rows keep
            // their entries, and a failed read leaves every lookup missing.
            motionMoveSet = new Dictionary<int, List<SkillMotionMoveSetMasterData>>();

            if (base.ReadMasterData(filePath))
            {
                foreach (var d in this.masterData.Values)
                {
                    List<SkillMotionMoveSetMasterData> list;
                    // The first row for a motion ID creates its list; later rows append in the
                    // order masterData enumerates them.
                    if (motionMoveSet.TryGetValue(d.MotionID, out list))
                    {
                        list.Add(d);
                    }
                    else
                    {
                        list = new List<SkillMotionMoveSetMasterData>();
                        list.Add(d);
                        motionMoveSet.Add(d.MotionID, list);
                    }
                }
                return true;
            }
            return false;
        }

        public bool TryGetMoveSet(int motionId, out List<SkillMotionMoveSetMasterData> list)
        {
            if (motionMoveSet.TryGetValue(motionId, out list))
            {
                return true;
            }

            // Unlike SkillMoveSetMaster, a miss here gives null instead of an empty list.
            list = null;
            return false;
        }

    }
}
