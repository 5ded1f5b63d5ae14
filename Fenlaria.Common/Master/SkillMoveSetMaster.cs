/*
 * Loads skill move-set rows from skill_move_sets.csv through the shared loader and groups them by
 * skill ID, so all move rows for one skill come back as one list. ReadMasterData must have
 * succeeded first; before that, every lookup misses.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public sealed class SkillMoveSetMaster : FenlariaMaster<SkillMoveSetMasterData>
    {
        public override string Filename
        {
            get { return "skill_move_sets.csv"; }
        }

        private static readonly SkillMoveSetMaster instance = new SkillMoveSetMaster();
        public static SkillMoveSetMaster Instance
        {
            get { return instance; }
        }

        private Dictionary<int, List<SkillMoveSetMasterData>> moveSet = new Dictionary<int, List<SkillMoveSetMasterData>>();

        private SkillMoveSetMaster()
        {
        }
        protected override Dictionary<int, SkillMoveSetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillMoveSetMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // The dictionary is replaced, not cleared, so lists returned by an earlier load keep
            // their entries.
            moveSet = new Dictionary<int, List<SkillMoveSetMasterData>>();

            if (base.ReadMasterData(filePath))
            {
                foreach (var d in this.masterData.Values)
                {
                    List<SkillMoveSetMasterData> list;
                    // The first row for a skill creates its list; later rows append in enumeration
                    // order, without sorting.
                    if (moveSet.TryGetValue(d.SkillID, out list))
                    {
                        list.Add(d);
                    }
                    else
                    {
                        list = new List<SkillMoveSetMasterData>();
                        list.Add(d);
                        moveSet.Add(d.SkillID, list);
                    }
                }
                return true;
            }
            return false;
        }

        public bool TryGetMoveSet(int skillId, out List<SkillMoveSetMasterData> list)
        {
            if (moveSet.TryGetValue(skillId, out list))
            {
                return true;
            }

            // A miss returns a new empty list, never null, so callers can iterate without a check;
            // the false result still reports the miss.
            list = new List<SkillMoveSetMasterData>();
            return false;
        }
    }
}
