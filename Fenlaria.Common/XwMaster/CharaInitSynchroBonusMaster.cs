/*
 * Loads the initial synchro bonus table from a CSV, keeps each row both by ID and in a list, and
 * picks a row by weighted lottery. ReadMasterData must run before TryGetRandomMasterData, because
 * it fills the list. It also checks that all Probability values add up to exactly 10000 and sorts
 * the list by ascending Probability. The caller supplies the roll value, and
 * TryGetRandomMasterData walks the sorted list with a running total to find the row whose share
 * contains it.
 */
using Fenlaria.Common.Master;
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.XwMaster
{
	/**
	 * 初期シンクロボーナスマスタ
	 */
	public sealed class CharaInitSynchroBonusMaster : FenlariaMaster<CharaInitSynchroBonusMasterData>
	{
			public override string Filename { get { return "xw_character_init_synchro_bonuses.csv"; } }
		public static CharaInitSynchroBonusMaster Instance { get { return instance; } }
		private static readonly CharaInitSynchroBonusMaster instance = new CharaInitSynchroBonusMaster();
		
		/// <summary>
		/// Holds the same rows as masterData, but ordered by Probability after loading; the lottery
		/// walks this list, so its order fixes which value range maps to which row.
		/// </summary>
		private List<CharaInitSynchroBonusMasterData> masterDataList = new List<CharaInitSynchroBonusMasterData>();

		// プライベート
		private CharaInitSynchroBonusMaster() { }

		protected override Dictionary<int, CharaInitSynchroBonusMasterData> createMasterData()
		{
			return new Dictionary<int, CharaInitSynchroBonusMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			// A new dictionary plus the clears make each call start from nothing, so a reload
			// never mixes old and new rows.
			masterData = createMasterData();
			masterData.Clear();
			masterDataList.Clear();

			Dictionary<int, string[]> lines = null;
			// When the CSV cannot be converted the method returns false without throwing, with
			// both containers already empty.
			if (Utility.ConvertCSVToDictionary(filePath, out lines))
			{
				int sum = 0;
				try
				{
					// Parse errors from the data constructor are not caught here; rows read before
					// the failure stay in masterData and the list.
					foreach (string[] line in lines.Values)
					{
						CharaInitSynchroBonusMasterData charaInitSynchroBonusMasterData = new CharaInitSynchroBonusMasterData(line);

						masterData.Add(charaInitSynchroBonusMasterData.ID, charaInitSynchroBonusMasterData);

						masterDataList.Add(charaInitSynchroBonusMasterData);
						sum += charaInitSynchroBonusMasterData.Probability;
					}
				}
				catch (ArgumentException e)
				{
					// Dictionary.Add throws ArgumentException on a repeated ID; it is rethrown
					// with the original kept as the inner exception.
					throw new ArgumentException(typeof(CharaRankMasterData) + " Key overlap.", e);
				}
				// The weights are checked only after every row is in, so a table of 2000, 3000 and
				// 5000 passes, while one totalling 9999 throws and the method never returns true.
				if (sum != 10000)
				{
					throw new Exception("Invalid probability. value=" + sum);
				}

				// Subtraction gives ascending order; weights 5000, 2000, 3000 become 2000, 3000,
				// 5000.
				masterDataList.Sort((a, b) =>
				{
					return a.Probability - b.Probability;
				});

				return true;
			}
			return false;
		}


		/// <summary>
		/// Adds weights in list order until the running total reaches value. With weights 2000,
		/// 3000, 5000, value 2000 gives the first row, 2001 through 5000 the second, and 5001
		/// through 10000 the third. Any value at or below the first weight, including zero or
		/// negatives, lands on the first row.
		/// </summary>
		public bool TryGetRandomMasterData(int value, out CharaInitSynchroBonusMasterData data)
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
		
			// Reached when value exceeds the total of all weights, such as 10001, or when the list
			// is empty because nothing was loaded.
			data = null;
			return false;
		}


	}


	/**
	 * 初期シンクロボーナスマスタデータ
	 */
	public class CharaInitSynchroBonusMasterData : IFenlariaMasterData
	{
		// カラム番号
		enum Column : byte
		{
			Id,
			BonusPoint,
			Probability
		};

		private readonly int id;
		private readonly int bonusPoint;
		private readonly int probability;


		public int ID { get { return id; } }
		public int BonusPoint { get { return bonusPoint; } }
		public int Probability { get { return probability; } }

		/// <summary>
		/// Reads Id, BonusPoint and Probability from indexes 0, 1 and 2 as numbered by Column, so a
		/// row needs at least three fields.
		/// </summary>
		public CharaInitSynchroBonusMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				bonusPoint = Utility.TryParseInt(masterData[(int)Column.BonusPoint], 0);
				probability = Utility.TryParseInt(masterData[(int)Column.Probability], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				// A short row is rethrown with its first field to identify it, or with Empty when
				// the row has no fields at all.
				if (0 != masterData.Length)
				{
					throw new IndexOutOfRangeException(" CharaInitSynchroBonusMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" CharaInitSynchroBonusMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 != masterData.Length)
				{
					throw new FormatException(" CharaInitSynchroBonusMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" CharaInitSynchroBonusMasterData : Empty", e);
				}
			}
		}



	}
}
