/*
 * Loads the character power-up bonus table and draws one bonus row by weighted lottery.
 * ReadMasterData stores rows by ID and in a list, requires all Probability values to total exactly
 * 10000, and sorts the list by ascending Probability. TryGetRandomMasterData then walks that list
 * with a running total against a caller-supplied roll. Each row carries a
 * GameParameter.PowerupResult and an experience bonus.
 */
using Fenlaria.Common.Master;
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.XwMaster
{
	/**
	 * キャラ強化ボーナスマスタ
	 */
	public sealed class CharaPowerupBonusMaster : FenlariaMaster<CharaPowerupBonusMasterData>
	{
			public override string Filename { get { return "xw_character_powerup_bonuses.csv"; } }
		public static CharaPowerupBonusMaster Instance { get { return instance; } }
		private static readonly CharaPowerupBonusMaster instance = new CharaPowerupBonusMaster();

		/// <summary>
		/// Ordered by Probability after loading; this order decides which roll range selects which
		/// row.
		/// </summary>
		private List<CharaPowerupBonusMasterData> masterDataList = new List<CharaPowerupBonusMasterData>();

		// プライベート
		private CharaPowerupBonusMaster() { }

		protected override Dictionary<int, CharaPowerupBonusMasterData> createMasterData()
		{
			return new Dictionary<int, CharaPowerupBonusMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			// Starting from fresh containers keeps a reload from mixing in rows from an earlier
			// read.
			masterData = createMasterData();
			masterData.Clear();
			masterDataList.Clear();

			Dictionary<int, string[]> lines = null;
			if (Utility.ConvertCSVToDictionary(filePath, out lines))
			{
				int sum = 0;
				try
				{
					foreach (string[] line in lines.Values)
					{
						CharaPowerupBonusMasterData charaPowerupBonusMasterData = new CharaPowerupBonusMasterData(line);

						masterData.Add(charaPowerupBonusMasterData.ID, charaPowerupBonusMasterData);
						masterDataList.Add(charaPowerupBonusMasterData);
						sum += charaPowerupBonusMasterData.Probability;
					}
				}
				catch (ArgumentException e)
				{
					// Raised when Add meets an ID already present; the original exception is kept
					// inside.
					throw new ArgumentException(typeof(CharaRankMasterData) + " Key overlap.", e);
				}
				// Example: weights 7000, 2500 and 500 pass, while changing the 500 to 600 gives
				// 10100 and throws.
				if(sum != 10000)
				{
					throw new Exception("Invalid probability. value=" + sum);
				}
				masterDataList.Sort((a, b) =>
				{
					return a.Probability - b.Probability;
				});

				return true;
			}
			return false;
		}

		/// <summary>
		/// With the list sorted to 500, 2500, 7000, value 1 to 500 returns the first row, 501 to
		/// 3000 the second, and 3001 to 10000 the third; a value above 10000 or an empty list
		/// returns false.
		/// </summary>
		public bool TryGetRandomMasterData(int value, out CharaPowerupBonusMasterData data)
		{
			int sum = 0;
			foreach (var d in masterDataList)
			{
				sum += d.Probability;

				if (value <= sum)
				{
					data = d;
					return true;
				}
			}

			data = null;
			return false;
		}

	}

	/**
	 * キャラ強化ボーナスマスタデータ
	 */
	public class CharaPowerupBonusMasterData : IFenlariaMasterData
	{
		// カラム番号
		enum Column : byte
		{
			Id,
			/// <summary>
			/// Index 1 sits between Id and PowerupResultId but is not read by the constructor, so
			/// the indexes used below skip it.
			/// </summary>
			Name,
			PowerupResultId,
			Probability,
			ExpBonus,
		};

		private readonly int id;
		private readonly float expBonus;
		private readonly int probability;
		private readonly GameParameter.PowerupResult powerupResult;


		public int ID { get { return id; } }
		public float ExpBonus { get { return expBonus; } }
		public int Probability { get { return probability; } }
		public GameParameter.PowerupResult PowerupResult { get { return powerupResult; } }

		public CharaPowerupBonusMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				// The parsed int is cast to byte before the enum, so in the default unchecked
				// context 257 becomes 1.
				powerupResult = (GameParameter.PowerupResult)(byte)Utility.TryParseInt(masterData[(int)Column.PowerupResultId], 0);
				// ExpBonus is index 4 and is read before Probability, so a four-field row fails
				// here; a row needs five fields.
				expBonus = Utility.TryParseFloat(masterData[(int)Column.ExpBonus], 0);
				probability = Utility.TryParseInt(masterData[(int)Column.Probability], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				// Short rows are rethrown with their first field, or Empty when there are none.
				if (0 != masterData.Length)
				{
					throw new IndexOutOfRangeException(" CharaPowerupLevelBonusMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" CharaPowerupLevelBonusMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 != masterData.Length)
				{
					throw new FormatException(" CharaPowerupLevelBonusMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" CharaPowerupLevelBonusMasterData : Empty", e);
				}
			}
		}



	}
}
