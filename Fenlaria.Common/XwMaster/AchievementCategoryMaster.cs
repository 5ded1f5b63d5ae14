/*
 * Supplies the achievement category table's CSV file name and a fresh empty int-keyed dictionary
 * to the base master class, and keeps the inherited loader. AchievementMasterData looks categories
 * up here while each achievement row is built, so this table must be loaded first.
 */
namespace Fenlaria.Common.XwMaster
{
	public sealed class AchievementCategoryMaster : Fenlaria.Common.Master.FenlariaMaster<Fenlaria.Common.XwMaster.AchievementCategoryMasterData>
	{
		private static readonly Fenlaria.Common.XwMaster.AchievementCategoryMaster instance = new Fenlaria.Common.XwMaster.AchievementCategoryMaster();

		// Properties
		public override string Filename
		{
			get { return "xw_achievement_categories.csv"; }
		}

		public static Fenlaria.Common.XwMaster.AchievementCategoryMaster Instance
		{
			get { return instance; }
		}

		// Methods
		private AchievementCategoryMaster() {}

		protected override System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.AchievementCategoryMasterData> createMasterData()
		{
			return new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.AchievementCategoryMasterData>();
		}
	}
}
