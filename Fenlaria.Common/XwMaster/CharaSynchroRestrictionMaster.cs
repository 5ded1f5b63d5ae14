/*
 * Loads synchro restriction rows from xw_character_synchro_restrictions.csv into the ID-keyed base
 * dictionary and a list sorted by TotalBonus ascending. TryGetMasterDataByTotalBonus walks that
 * list to find the first row whose TotalBonus is at least the given value. That search depends on
 * the sort that ReadMasterData performs after all rows are added.
 */
using System;
using System.Collections.Generic;
namespace Fenlaria.Common.XwMaster
{
	public sealed class CharaSynchroRestrictionMaster : Fenlaria.Common.Master.FenlariaMaster<Fenlaria.Common.XwMaster.CharaSynchroRestrictionMasterData>
	{
		private static readonly Fenlaria.Common.XwMaster.CharaSynchroRestrictionMaster instance = new Fenlaria.Common.XwMaster.CharaSynchroRestrictionMaster();
		private System.Collections.Generic.List<Fenlaria.Common.XwMaster.CharaSynchroRestrictionMasterData> masterDataList = new System.Collections.Generic.List<Fenlaria.Common.XwMaster.CharaSynchroRestrictionMasterData>();

		// Properties
		public override string Filename
		{
			get { return "xw_character_synchro_restrictions.csv"; }
		}

		public static Fenlaria.Common.XwMaster.CharaSynchroRestrictionMaster Instance
		{
			get { return instance; }
		}

		// Methods
		private CharaSynchroRestrictionMaster() {}

		protected override System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.CharaSynchroRestrictionMasterData> createMasterData()
		{
			return new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.CharaSynchroRestrictionMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();
			masterDataList.Clear();
			Dictionary<int, string[]> csvDic;
			if (!Utility.ConvertCSVToDictionary(filePath, out csvDic))
			{
				return false;
			}
			foreach (string[] row in csvDic.Values)
			{
				Fenlaria.Common.XwMaster.CharaSynchroRestrictionMasterData data = new Fenlaria.Common.XwMaster.CharaSynchroRestrictionMasterData(row);
				try
				{
					masterData.Add(data.ID, data);
					masterDataList.Add(data);
				}
				catch (ArgumentException e)
				{
					throw new ArgumentException(typeof(CharaRankMasterData) + " Rank=" + data.Rank + " overlaped.", e);
				}
			}
			// Ascending order lets the lookup return the smallest TotalBonus that is not below the
			// request. List.Sort is not stable, so rows with equal TotalBonus may end up in any
			// order.
			masterDataList.Sort((left, right) => left.TotalBonus - right.TotalBonus);
			return true;
		}

		/// <summary>
		/// With TotalBonus rows 10, 20 and 30, a request of 15 returns the 20 row, 30 returns the
		/// 30 row, and 31 returns false with data null.
		/// </summary>
		public bool TryGetMasterDataByTotalBonus(int totalBonus, out Fenlaria.Common.XwMaster.CharaSynchroRestrictionMasterData data)
		{
			foreach (Fenlaria.Common.XwMaster.CharaSynchroRestrictionMasterData masterData in masterDataList)
			{
				if (totalBonus <= masterData.TotalBonus)
				{
					data = masterData;
					return true;
				}
			}
			data = null;
			return false;
		}
	}
}
