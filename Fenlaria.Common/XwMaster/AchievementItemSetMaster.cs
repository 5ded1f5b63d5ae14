/*
 * Loads achievement item-set rows from xw_achievement_item_sets.csv, keyed by their own ID, and
 * also groups them by achievement ID so all rows for one achievement can be fetched together.
 * ReadMasterData clears both collections, then addMasterData fills them row by row, and
 * TryGetMasterDataList answers the grouped lookup. AchievementMasterData calls that lookup while
 * being constructed, so this master must be read before the achievement master.
 */
namespace Fenlaria.Common.XwMaster
{
	public sealed class AchievementItemSetMaster : Fenlaria.Common.Master.FenlariaMaster<Fenlaria.Common.XwMaster.AchievementItemSetMasterData>
	{
		private static readonly Fenlaria.Common.XwMaster.AchievementItemSetMaster instance = new Fenlaria.Common.XwMaster.AchievementItemSetMaster();
		/// <summary>
		/// Static although the class is a singleton, so it is cleared on every reload together with
		/// masterData.
		/// </summary>
		private static System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementItemSetMasterData>> masterDataListDic = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementItemSetMasterData>>();

		// Properties
		public override string Filename
		{
			get { return "xw_achievement_item_sets.csv"; }
		}

		public static Fenlaria.Common.XwMaster.AchievementItemSetMaster Instance
		{
			get { return instance; }
		}

		// Methods
		private AchievementItemSetMaster() {}

		protected override System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.AchievementItemSetMasterData> createMasterData()
		{
			return new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.AchievementItemSetMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();
			masterDataListDic.Clear();
			System.Collections.Generic.Dictionary<int, string[]> csvDic;
			if (!Utility.ConvertCSVToDictionary(filePath, out csvDic))
			{
				return false;
			}
			foreach (string[] row in csvDic.Values)
			{
				Fenlaria.Common.XwMaster.AchievementItemSetMasterData data = new Fenlaria.Common.XwMaster.AchievementItemSetMasterData(row);
				try
				{
					// A duplicate ID throws in masterData.Add before the grouping step, so the grouped
					// lists never hold a rejected row.
					addMasterData(data);
				}
				catch (System.ArgumentException e)
				{
					throw new System.ArgumentException("AchievementItemSetMasterData Key overlaps." + data.ID, e);
				}
			}
			return true;
		}

		/// <summary>
		/// Rows for one achievement are appended in the order the CSV dictionary yields them. A new
		/// group list is created the first time an achievement ID is seen. The method always
		/// returns true.
		/// </summary>
		private bool addMasterData(Fenlaria.Common.XwMaster.AchievementItemSetMasterData data)
		{
			masterData.Add(data.ID, data);
			System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementItemSetMasterData> dataList;
			if (!masterDataListDic.TryGetValue(data.AchievementId, out dataList))
			{
				dataList = new System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementItemSetMasterData>();
				masterDataListDic.Add(data.AchievementId, dataList);
			}
			dataList.Add(data);
			return true;
		}

		/// <summary>
		/// On a hit the caller receives the stored group list itself, not a copy, so changes to it
		/// show up in the master's grouping.
		/// </summary>
		public bool TryGetMasterDataList(int achievementId, out System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementItemSetMasterData> masterDataList)
		{
			if (masterDataListDic.TryGetValue(achievementId, out masterDataList))
			{
				return true;
			}
			// A miss returns a new empty list rather than null, so callers can iterate without a
			// null check.
			masterDataList = new System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementItemSetMasterData>();
			return false;
		}
	}
}
