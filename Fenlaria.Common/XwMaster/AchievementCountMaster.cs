/*
 * Loads achievement count rows from xw_achievement_counts.csv into the base class's ID-keyed
 * dictionary, and also into a list in the order csvDic.Values yields them, exposed through List.
 * ReadMasterData rebuilds both from scratch on each call. On a duplicate ID it throws an
 * ArgumentException naming that ID.
 */
namespace Fenlaria.Common.XwMaster
{
	public sealed class AchievementCountMaster : Fenlaria.Common.Master.FenlariaMaster<Fenlaria.Common.XwMaster.AchievementCountMasterData>
	{
		private static readonly Fenlaria.Common.XwMaster.AchievementCountMaster instance = new Fenlaria.Common.XwMaster.AchievementCountMaster();
		/// <summary>
		/// The list is the same instance for the life of the singleton, so callers holding it see
		/// it cleared and refilled on each reload.
		/// </summary>
		private readonly System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementCountMasterData> list = new System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementCountMasterData>();

		// Properties
		public override string Filename
		{
			get { return "xw_achievement_counts.csv"; }
		}

		public static Fenlaria.Common.XwMaster.AchievementCountMaster Instance
		{
			get { return instance; }
		}

		public System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementCountMasterData> List
		{
			get { return list; }
		}

		// Methods
		private AchievementCountMaster() {}

		protected override System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.AchievementCountMasterData> createMasterData()
		{
			return new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.AchievementCountMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();
			list.Clear();
			System.Collections.Generic.Dictionary<int, string[]> csvDic;
			if (!Utility.ConvertCSVToDictionary(filePath, out csvDic))
			{
				return false;
			}
			foreach (string[] row in csvDic.Values)
			{
				Fenlaria.Common.XwMaster.AchievementCountMasterData data = new Fenlaria.Common.XwMaster.AchievementCountMasterData(row);
				try
				{
					// If Add throws on a duplicate ID, the row is not appended to list, so list
					// and masterData stay aligned up to the failing row.
					masterData.Add(data.ID, data);
					list.Add(data);
				}
				catch (System.ArgumentException e)
				{
					throw new System.ArgumentException("AchievementCountMasterData Key overlaps." + data.ID, e);
				}
			}
			return true;
		}
	}
}
