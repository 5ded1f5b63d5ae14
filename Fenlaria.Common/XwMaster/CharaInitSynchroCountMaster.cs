/*
 * Loads the initial synchro count table, grouping rows by Rank so each rank has its own weighted
 * lottery. ReadMasterData stores every row by ID through addMasterData, which also appends it to
 * its rank's list, and totals Probability per rank. Every rank must total exactly 10000, after
 * which each rank's list is sorted by ascending Probability. TryGetRandomMasterData then picks a
 * row from one rank's list using a caller-supplied roll.
 */
using Fenlaria.Common.Master;
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.XwMaster
{
	/**
	 * 初期化シンクロ回数マスタ
	 */
	public sealed class CharaInitSynchroCountMaster : FenlariaMaster<CharaInitSynchroCountMasterData>
	{
			public override string Filename { get { return "xw_character_init_synchro_counts.csv"; } }
		public static CharaInitSynchroCountMaster Instance { get { return instance; } }
		private static readonly CharaInitSynchroCountMaster instance = new CharaInitSynchroCountMaster();

		/// <summary>
		/// Maps each Rank to the rows of that rank; after loading, each list is sorted by
		/// Probability and is what the lottery walks.
		/// </summary>
		private Dictionary<int, List<CharaInitSynchroCountMasterData>> masterDataDicList = new Dictionary<int, List<CharaInitSynchroCountMasterData>>();

		// プライベート
		private CharaInitSynchroCountMaster() { }

		protected override Dictionary<int, CharaInitSynchroCountMasterData> createMasterData()
		{
			return new Dictionary<int, CharaInitSynchroCountMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			// Fresh containers on every call mean a reload replaces the table rather than
			// appending to it.
			masterData = createMasterData();
			masterData.Clear();
			masterDataDicList.Clear();

			Dictionary<int, string[]> lines = null;
			if (Utility.ConvertCSVToDictionary(filePath, out lines))
			{
				// Running Probability total per Rank, filled while rows are read and checked only
				// afterwards.
				Dictionary<int, int> sum = new Dictionary<int, int>();
				try
				{
					foreach (string[] line in lines.Values)
					{
						CharaInitSynchroCountMasterData charaInitSynchroCountData = new CharaInitSynchroCountMasterData(line);

						addMasterData(charaInitSynchroCountData);


						// 確率算出
						if (sum.ContainsKey(charaInitSynchroCountData.Rank))
						{
							// Later rows of a rank add to the total that the rank's first row
							// seeded in the else branch.
							sum[charaInitSynchroCountData.Rank] += charaInitSynchroCountData.Probability;
						}
						else
						{
							sum[charaInitSynchroCountData.Rank] = charaInitSynchroCountData.Probability;
						}
					}
				}
				catch (ArgumentException e)
				{
					// A repeated ID makes masterData.Add inside addMasterData throw before the row
					// reaches its rank list; the error is rethrown with the original inside.
					throw new ArgumentException(typeof(CharaRankMasterData) + " Key overlap.", e);
				}


				// 確率チェック
				foreach(var kv in sum)
				{
					// Each rank is checked on its own: ranks 1 and 2 each totalling 10000 pass,
					// while one rank at 9500 throws even if every other rank is correct.
					if(kv.Value != 10000)
					{
						throw new Exception("Invalid probability. Rank=" + kv.Key + " value=" + kv.Value);
					}
				}
				foreach (var kv in masterDataDicList)
				{// 確率でソート
					// Sorting runs only after every rank passed the check, so a failed load throws
					// with its lists unsorted.
					kv.Value.Sort((a, b) =>
					{
						return a.Probability - b.Probability;
					});
				}

				return true;
			}
			return false;
		}


		private void addMasterData(CharaInitSynchroCountMasterData data)
		{
			masterData.Add(data.ID, data);

			List<CharaInitSynchroCountMasterData> list;
			// The first row seen for a rank creates its list; later rows of the same rank reuse
			// it.
			if(!masterDataDicList.TryGetValue(data.Rank, out list))
			{
				list = new List<CharaInitSynchroCountMasterData>();
				masterDataDicList[data.Rank] = list;
			}
			list.Add(data);

		}

		/// <summary>
		/// Looks up the rank's list, then adds weights until the running total reaches value. With
		/// rank 3 weights sorted to 4000 and 6000, value 4000 picks the first row and 4001 through
		/// 10000 the second.
		/// </summary>
		public bool TryGetRandomMasterData(int rank, int value, out CharaInitSynchroCountMasterData data)
		{
			List<CharaInitSynchroCountMasterData> dataList;
			if (masterDataDicList.TryGetValue(rank, out dataList))
			{
				int sum = 0;
				foreach (var d in dataList)
				{
					sum += d.Probability;

					if (value <= sum)
					{
						data = d;
						return true;
					}
				}
			}
		
			// Reached for a rank with no rows, or for a value above that rank's total of 10000.
			data = null;
			return false;
		}

	}

	/**
	 * 初期シンクロ回数マスタデータ
	 */
	public class CharaInitSynchroCountMasterData : IFenlariaMasterData
	{
		// カラム番号
		enum Column : byte
		{
			Id,
			Rank,
			SynchroCount,
			Probability
		};

		private readonly int id;
		private readonly int rank;
		private readonly int synchroCount;
		private readonly int probability;


		public int ID { get { return id; } }
		public int Rank { get { return rank; } }
		public int SynchroCount { get { return synchroCount; } }
		public int Probability { get { return probability; } }

		/// <summary>
		/// Column order is Id, Rank, SynchroCount, Probability at indexes 0 to 3, so a row needs
		/// four fields; short rows are rethrown naming the first field, or Empty when there are
		/// none.
		/// </summary>
		public CharaInitSynchroCountMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
				synchroCount = Utility.TryParseInt(masterData[(int)Column.SynchroCount], 0);
				probability = Utility.TryParseInt(masterData[(int)Column.Probability], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				if (0 != masterData.Length)
				{
					throw new IndexOutOfRangeException(" CharaInitSynchroCountMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" CharaInitSynchroCountMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 != masterData.Length)
				{
					throw new FormatException(" CharaInitSynchroCountMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" CharaInitSynchroCountMasterData : Empty", e);
				}
			}
		}



	}
}
