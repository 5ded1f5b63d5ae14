/*
 * Holds skill_motions.csv rows as SkillMotionMasterData in one shared instance, using the base
 * loader unchanged. Each row pulls its move sets from SkillMotionMoveSetMaster when it is built.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public sealed class SkillMotionMaster : FenlariaMaster<SkillMotionMasterData>
    {
        public override string Filename { get { return "skill_motions.csv"; } }
        private static readonly SkillMotionMaster instance = new SkillMotionMaster();
        public static SkillMotionMaster Instance { get { return instance; } }

        private SkillMotionMaster()
        {
        }
        protected override Dictionary<int, SkillMotionMasterData> createMasterData()
        {
            return new Dictionary<int, SkillMotionMasterData>();
        }
    }
}
