/*
 * Loads super-armor rows from skill_superarmor_sets.csv through the shared loader and groups them
 * by skill ID. Skill rows fetch their list during construction, so this master must be read before
 * skills.csv.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public sealed class SkillSuperArmorSetMaster : FenlariaMaster<SkillSuperArmorSetMasterData>
    {
        public override string Filename
        {
            get { return "skill_superarmor_sets.csv"; }
        }

        private static readonly SkillSuperArmorSetMaster instance = new SkillSuperArmorSetMaster();
        public static SkillSuperArmorSetMaster Instance
        {
            get { return instance; }
        }

        private Dictionary<int, List<SkillSuperArmorSetMasterData>> superArmorSet = new Dictionary<int, List<SkillSuperArmorSetMasterData>>();

        private SkillSuperArmorSetMaster()
        {
        }
        protected override Dictionary<int, SkillSuperArmorSetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillSuperArmorSetMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // A new dictionary on each read keeps lists already held by skill rows intact. After a
            // failed read, every lookup misses.
            superArmorSet = new Dictionary<int, List<SkillSuperArmorSetMasterData>>();

            if (base.ReadMasterData(filePath))
            {
                foreach (var d in this.masterData.Values)
                {
                    List<SkillSuperArmorSetMasterData> list;
                    // There is one list per skill ID: the first row creates it, and later rows
                    // append in the order masterData enumerates them.
                    if (superArmorSet.TryGetValue(d.SkillID, out list))
                    {
                        list.Add(d);
                    }
                    else
                    {
                        list = new List<SkillSuperArmorSetMasterData>();
                        list.Add(d);
                        superArmorSet.Add(d.SkillID, list);
                    }
                }
                return true;
            }
            return false;
        }

        public bool TryGetSuperArmorSet(int skillId, out List<SkillSuperArmorSetMasterData> list)
        {
            if (superArmorSet.TryGetValue(skillId, out list))
            {
                return true;
            }
                
            // A miss gives null, so SkillMasterData.SuperArmorSetList is null for skills without
            // rows here.
            list = null;
            return false;
        }
    }
}
