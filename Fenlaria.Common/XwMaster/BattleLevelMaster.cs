/*
 * Loads battle level rows from xw_battle_levels.csv into the base dictionary, keyed by each row's
 * BattleLevel rather than by its ID. ReadMasterData replaces the dictionary on each call and
 * throws an ArgumentException naming the level when two rows share one.
 * TryGetMasterDataByBattleLevel then reads from that dictionary.
 */
namespace Fenlaria.Common.XwMaster
{
	public sealed class BattleLevelMaster : Fenlaria.Common.Master.FenlariaMaster<Fenlaria.Common.XwMaster.BattleLevelMasterData>
	{
		private static readonly Fenlaria.Common.XwMaster.BattleLevelMaster instance = new Fenlaria.Common.XwMaster.BattleLevelMaster();

		// Properties
		public override string Filename
		{
			get { return "xw_battle_levels.csv"; }
		}

		public static Fenlaria.Common.XwMaster.BattleLevelMaster Instance
		{
			get { return instance; }
		}

		// Methods
		private BattleLevelMaster() {}

		protected override System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.BattleLevelMasterData> createMasterData()
		{
			return new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.BattleLevelMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();
			System.Collections.Generic.Dictionary<int, string[]> csvDic;
			if (!Utility.ConvertCSVToDictionary(filePath, out csvDic))
			{
				return false;
			}
			foreach (string[] row in csvDic.Values)
			{
				Fenlaria.Common.XwMaster.BattleLevelMasterData data = new Fenlaria.Common.XwMaster.BattleLevelMasterData(row);
				try
				{
					// Keys are battle levels, so two rows with different IDs but the same level
					// collide here.
					masterData.Add(data.BattleLevel, data);
				}
				catch (System.ArgumentException e)
				{
					throw new System.ArgumentException(typeof(Fenlaria.Common.XwMaster.BattleLevelMasterData) + " Key(BattleLevel) overlaps." + data.BattleLevel, e);
				}
			}
			return true;
		}

		/// <summary>
		/// Sets data to null on a miss and returns false; a hit returns the row whose BattleLevel
		/// equals battleLevel exactly.
		/// </summary>
		public bool TryGetMasterDataByBattleLevel(int battleLevel, out Fenlaria.Common.XwMaster.BattleLevelMasterData data)
		{
			if (masterData.TryGetValue(battleLevel, out data))
			{
				return true;
			}
			data = null;
			return false;
		}
	}
}
