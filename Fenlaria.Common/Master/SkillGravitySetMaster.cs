/*
 * Loads gravity-set rows from skill_gravity_sets.csv through the shared master loader. It then
 * groups the rows by skill ID, so all rows for one skill can be fetched together. ReadMasterData
 * must succeed before TryGetGravityrSet is useful; until then, or after a failed read, every
 * lookup misses.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public sealed class SkillGravitySetMaster : FenlariaMaster<SkillGravitySetMasterData>
    {
        public override string Filename
        {
            get { return "skill_gravity_sets.csv"; }
        }

        private static readonly SkillGravitySetMaster instance = new SkillGravitySetMaster();
        public static SkillGravitySetMaster Instance
        {
            get { return instance; }
        }

        private Dictionary<int, List<SkillGravitySetMasterData>> gravitySet = new Dictionary<int, List<SkillGravitySetMasterData>>();

        private SkillGravitySetMaster()
        {
        }
        protected override Dictionary<int, SkillGravitySetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillGravitySetMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // A new dictionary replaces the old one instead of clearing it. Lists handed out by an
            // earlier load keep their contents, and a failed read leaves no groups at all.
            gravitySet = new Dictionary<int, List<SkillGravitySetMasterData>>();

            if (base.ReadMasterData(filePath))
            {
                foreach (var d in this.masterData.Values)
                {
                    List<SkillGravitySetMasterData> list;
                    if (gravitySet.TryGetValue(d.SkillID, out list))
                    {
                        list.Add(d);
                    }
                    else
                    {
                        list = new List<SkillGravitySetMasterData>();
                        list.Add(d);
                        gravitySet.Add(d.SkillID, list);
                    }
                }
                return true;
            }
            return false;
        }

        public bool TryGetGravityrSet(int skillId, out List<SkillGravitySetMasterData> list)
        {
            if (gravitySet.TryGetValue(skillId, out list))
            {
                return true;
            }

            // On a miss the caller gets a fresh empty list, never null, while the false result
            // still reports the miss.
            list = new List<SkillGravitySetMasterData>();
            return false;
        }
    }
}
