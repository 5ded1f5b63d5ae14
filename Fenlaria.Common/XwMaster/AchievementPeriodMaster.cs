/*
 * Holds achievement period rows from xw_achievement_periods.csv, keyed by int, through the base
 * master class. AchievementMasterData treats a failed period lookup as no period, so an
 * achievement can name a period ID that has no row here.
 */
namespace Fenlaria.Common.XwMaster
{
	public sealed class AchievementPeriodMaster : Fenlaria.Common.Master.FenlariaMaster<Fenlaria.Common.XwMaster.AchievementPeriodMasterData>
	{
		private static readonly Fenlaria.Common.XwMaster.AchievementPeriodMaster instance = new Fenlaria.Common.XwMaster.AchievementPeriodMaster();

		// Properties
		public override string Filename
		{
			get { return "xw_achievement_periods.csv"; }
		}

		public static Fenlaria.Common.XwMaster.AchievementPeriodMaster Instance
		{
			get { return instance; }
		}

		// Methods
		private AchievementPeriodMaster() {}

		protected override System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.AchievementPeriodMasterData> createMasterData()
		{
			return new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.AchievementPeriodMasterData>();
		}
	}
}
