/*
 * Holds achievement rows from xw_achievements.csv, keyed by int, through the base master class.
 * Building each AchievementMasterData reads the category, period and item-set masters, so those
 * must be loaded before this one.
 */
namespace Fenlaria.Common.XwMaster
{
	public sealed class AchievementMaster : Fenlaria.Common.Master.FenlariaMaster<Fenlaria.Common.XwMaster.AchievementMasterData>
	{
		private static readonly Fenlaria.Common.XwMaster.AchievementMaster instance = new Fenlaria.Common.XwMaster.AchievementMaster();

		// Properties
		public override string Filename
		{
			get { return "xw_achievements.csv"; }
		}

		public static Fenlaria.Common.XwMaster.AchievementMaster Instance
		{
			get { return instance; }
		}

		// Methods
		private AchievementMaster() {}

		protected override System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.AchievementMasterData> createMasterData()
		{
			return new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.AchievementMasterData>();
		}
	}
}
