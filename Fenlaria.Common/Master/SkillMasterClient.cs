/*
 * Exposes the skills.csv rows as SkillMasterData through one shared instance, using the base
 * master loader with no extra indexes or lookups of its own.
 */
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    public class SkillMasterClient : FenlariaMaster<SkillMasterData>
    {
        public override string Filename { get { return "skills.csv"; } }
        private static readonly SkillMasterClient instance = new SkillMasterClient();
        public static SkillMasterClient Instance { get { return instance; } }

        private SkillMasterClient()
        {
        }
        protected override Dictionary<int, SkillMasterData> createMasterData()
        {
            return new Dictionary<int, SkillMasterData>();
        }

    }
}
