/*
 * Three lookup tables for character power-up, each loaded from its own CSV and indexed first by
 * Rank and then by PowerupLevel: experience gained, price, and the experience tied to each level.
 * Each ReadMasterData builds its rows one by one and passes them to addMasterData, which creates
 * the inner dictionary for a new rank and adds the row under its level. TryGetMasterData reads
 * back through both levels, and the level table also remembers the highest-level row per rank for
 * TryGetMaxLevelMasterData. The nested dictionaries are empty until ReadMasterData has run.
 */
using Fenlaria.Common.Master;
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.XwMaster
{
	/**
	 * キャラ強化経験値マスタ
	 */
	public sealed class CharaPowerupExperienceMaster : FenlariaMaster<CharaPowerupExperienceMasterData>
	{
			public override string Filename { get { return "xw_character_powerup_experiences.csv"; } }
		public static CharaPowerupExperienceMaster Instance { get { return instance; } }
		private static readonly CharaPowerupExperienceMaster instance = new CharaPowerupExperienceMaster();

		/// <summary>
		/// Maps Rank to PowerupLevel to row; a rank and level pair can appear only once, while
		/// different ranks can reuse the same levels.
		/// </summary>
		private Dictionary<int, Dictionary<int, CharaPowerupExperienceMasterData>> masterDataDic = new Dictionary<int, Dictionary<int, CharaPowerupExperienceMasterData>>();

		// プライベート
		private CharaPowerupExperienceMaster() { }

		protected override Dictionary<int, CharaPowerupExperienceMasterData> createMasterData()
		{
			return new Dictionary<int, CharaPowerupExperienceMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			// Every read starts from empty containers, so a reload replaces the previous table.
			masterData = createMasterData();
			masterData.Clear();
			masterDataDic.Clear();

			Dictionary<int, string[]> lines = null;
			if (Utility.ConvertCSVToDictionary(filePath, out lines))
			{
				foreach (string[] line in lines.Values)
				{
					// The row is built outside the try, so column count or parse errors from the
					// constructor pass through unwrapped; only the add below is rewrapped.
					CharaPowerupExperienceMasterData charaPowerupExperienceMasterData = new CharaPowerupExperienceMasterData(line);
					try
					{
						addMasterData(charaPowerupExperienceMasterData);
					}
					catch (ArgumentException e)
					{
						// A repeated Rank and PowerupLevel pair makes Dictionary.Add throw; the
						// rethrow names both values, such as Rank=2,PowerupLevel=5.
						throw new ArgumentException(typeof(CharaRankMasterData) + " Rank=" + charaPowerupExperienceMasterData.Rank + ",PowerupLevel=" + charaPowerupExperienceMasterData.PowerupLevel + " overlaped.", e);
					}
				}

				return true;
			}
			return false;
		}


		private void addMasterData(CharaPowerupExperienceMasterData data)
		{
			Dictionary<int, CharaPowerupExperienceMasterData> dic;
			// The first row of a rank creates its inner dictionary; later rows of that rank reuse
			// it.
			if(!masterDataDic.TryGetValue(data.Rank, out dic))
			{
				dic = new Dictionary<int, CharaPowerupExperienceMasterData>();
				masterDataDic.Add(data.Rank, dic);
			}
			dic.Add(data.PowerupLevel, data);
		}



		/// <summary>
		/// Both keys must match: an unknown rank, or a known rank without that level, returns
		/// false.
		/// </summary>
		public bool TryGetMasterData(int rank, int powerupLevel, out CharaPowerupExperienceMasterData data)
		{
			Dictionary<int, CharaPowerupExperienceMasterData> dic;
			if (masterDataDic.TryGetValue(rank, out dic))
			{
				if(dic.TryGetValue(powerupLevel, out data))
				{
					return true;
				}
			}
			// Reached on either miss, and data is set to null in both cases.
			data = null;
			return false;
		}


	}


	/**
	 * キャラ強化値段マスタ
	 */
	public sealed class CharaPowerupPriceMaster : FenlariaMaster<CharaPowerupPriceMasterData>
	{
			public override string Filename { get { return "xw_character_powerup_prices.csv"; } }
		public static CharaPowerupPriceMaster Instance { get { return instance; } }
		private static readonly CharaPowerupPriceMaster instance = new CharaPowerupPriceMaster();

		/// <summary>
		/// Uses the same Rank then PowerupLevel layout as the experience table, holding price rows.
		/// </summary>
		private Dictionary<int, Dictionary<int, CharaPowerupPriceMasterData>> masterDataDic = new Dictionary<int, Dictionary<int, CharaPowerupPriceMasterData>>();

		// プライベート
		private CharaPowerupPriceMaster() { }

		protected override Dictionary<int, CharaPowerupPriceMasterData> createMasterData()
		{
			return new Dictionary<int, CharaPowerupPriceMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			// Fresh containers on every read, so a reload never keeps prices from an earlier file.
			masterData = createMasterData();
			masterData.Clear();
			masterDataDic.Clear();

			Dictionary<int, string[]> lines = null;
			if (Utility.ConvertCSVToDictionary(filePath, out lines))
			{
				foreach (string[] line in lines.Values)
				{
					// Built outside the try, so constructor errors propagate as thrown rather than
					// as the overlap error.
					CharaPowerupPriceMasterData charaPowerupPriceMasterData = new CharaPowerupPriceMasterData(line);
					try
					{
						addMasterData(charaPowerupPriceMasterData);
					}
					catch (ArgumentException e)
					{
						// The rethrow names the repeated pair, such as Rank=1,PowerupLevel=3.
						throw new ArgumentException(typeof(CharaRankMasterData) + " Rank=" + charaPowerupPriceMasterData.Rank + ",PowerupLevel=" + charaPowerupPriceMasterData.PowerupLevel + " overlaped.", e);
					}
				}

				return true;
			}
			return false;
		}


		private void addMasterData(CharaPowerupPriceMasterData data)
		{
			Dictionary<int, CharaPowerupPriceMasterData> dic;
			if(!masterDataDic.TryGetValue(data.Rank, out dic))
			{
				dic = new Dictionary<int, CharaPowerupPriceMasterData>();
				masterDataDic.Add(data.Rank, dic);
			}
			// Throws on a level already present for this rank, which ReadMasterData turns into the
			// overlap error.
			dic.Add(data.PowerupLevel, data);
		}



		/// <summary>
		/// Returns false for a missing rank or level, so callers get no price rather than a default
		/// one.
		/// </summary>
		public bool TryGetMasterData(int rank, int powerupLevel, out CharaPowerupPriceMasterData data)
		{
			Dictionary<int, CharaPowerupPriceMasterData> dic;
			if (masterDataDic.TryGetValue(rank, out dic))
			{
				if (dic.TryGetValue(powerupLevel, out data))
				{
					return true;
				}
			}
			data = null;
			return false;
		}


	}

	/**
	 * キャラ強化レベルマスタ
	 */
	public sealed class CharaPowerupLevelMaster : FenlariaMaster<CharaPowerupLevelMasterData>
	{
			public override string Filename { get { return "xw_character_powerup_levels.csv"; } }
		public static CharaPowerupLevelMaster Instance { get { return instance; } }
		private static readonly CharaPowerupLevelMaster instance = new CharaPowerupLevelMaster();


		/// <summary>
		/// Returns the internal dictionary itself, not a copy, so it is cleared and refilled in
		/// place on every reload and changes made through it alter the table.
		/// </summary>
		public Dictionary<int, CharaPowerupLevelMasterData> MaxLevelDic { get { return maxLevelDic; } }
	

		private Dictionary<int, Dictionary<int, CharaPowerupLevelMasterData>> masterDataDic = new Dictionary<int, Dictionary<int, CharaPowerupLevelMasterData>>();
		/// <summary>
		/// Maps Rank to its highest-level row, kept current by addMasterData as rows arrive.
		/// </summary>
		private Dictionary<int, CharaPowerupLevelMasterData> maxLevelDic = new Dictionary<int, CharaPowerupLevelMasterData>();

		// プライベート
		private CharaPowerupLevelMaster() { }

		protected override Dictionary<int, CharaPowerupLevelMasterData> createMasterData()
		{
			return new Dictionary<int, CharaPowerupLevelMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();
			masterDataDic.Clear();
			// Cleared with the others so a reload cannot keep a maximum from the previous table.
			maxLevelDic.Clear();

			Dictionary<int, string[]> lines = null;
			if (Utility.ConvertCSVToDictionary(filePath, out lines))
			{
				foreach (string[] line in lines.Values)
				{
					CharaPowerupLevelMasterData charaPowerupLevelMasterData = new CharaPowerupLevelMasterData(line);
					try
					{
						addMasterData(charaPowerupLevelMasterData);
					}
					catch (ArgumentException e)
					{
						// A repeated Rank and PowerupLevel pair is rethrown naming both values,
						// with the original inside.
						throw new ArgumentException(typeof(CharaRankMasterData) + " Rank=" + charaPowerupLevelMasterData.Rank + ",PowerupLevel=" + charaPowerupLevelMasterData.PowerupLevel + " overlaped.",e);
					}
				}

				return true;
			}
			return false;
		}


		private void addMasterData(CharaPowerupLevelMasterData data)
		{
			Dictionary<int, CharaPowerupLevelMasterData> dic;
			if(!masterDataDic.TryGetValue(data.Rank, out dic))
			{
				dic = new Dictionary<int, CharaPowerupLevelMasterData>();
				masterDataDic.Add(data.Rank, dic);
			}
			// The add comes first, so a duplicate level throws before the maximum is updated; an
			// equal level therefore never reaches the comparison below.
			dic.Add(data.PowerupLevel, data);

			if(maxLevelDic.ContainsKey(data.Rank))
			{
				// Example for one rank with rows arriving at levels 1, 5 and 3: the maximum
				// becomes level 1, then 5, and stays 5.
				if(maxLevelDic[data.Rank].PowerupLevel <= data.PowerupLevel)
				{
					maxLevelDic[data.Rank] = data;
				}
			}
			else
			{
				// The first row of a rank is its maximum until a higher level arrives.
				maxLevelDic[data.Rank] = data;
			}
		}



		public bool TryGetMasterData(int rank, int powerupLevel, out CharaPowerupLevelMasterData data)
		{
			Dictionary<int, CharaPowerupLevelMasterData> dic;
			if(masterDataDic.TryGetValue(rank, out dic))
			{
				if(dic.TryGetValue(powerupLevel, out data))
				{
					return true;
				}
			}
			data = null;
			return false;
		}

		/// <summary>
		/// Answers from maxLevelDic alone, so the caller needs no level; false means the rank had
		/// no rows.
		/// </summary>
		public bool TryGetMaxLevelMasterData(int rank, out CharaPowerupLevelMasterData data)
		{
			if(maxLevelDic.TryGetValue(rank, out data))
			{
				return true;
			}
			// Sets data to null on a miss.
			data = null;
			return false;
		}


	}

	/**
	 * キャラ強化経験マスタデータ
	 */
	public class CharaPowerupExperienceMasterData : IFenlariaMasterData
	{
		// カラム番号
		enum Column : byte
		{
			Id,
			Rank,
			PowerupLevel,
			ExpGain
		};

		private readonly int id;
		private readonly int rank;
		private readonly int powerupLevel;
		private readonly int expGain;


		public int ID { get { return id; } }
		public int Rank { get { return rank; } }
		public int PowerupLevel { get { return powerupLevel; } }
		public int ExpGain { get { return expGain; } }

		/// <summary>
		/// Reads Id, Rank, PowerupLevel and ExpGain from indexes 0 to 3, so a row needs four
		/// fields.
		/// </summary>
		public CharaPowerupExperienceMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
				powerupLevel = Utility.TryParseInt(masterData[(int)Column.PowerupLevel], 0);
				expGain = Utility.TryParseInt(masterData[(int)Column.ExpGain], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				// Short rows are rethrown with the first field to name the row, or Empty when none
				// exist.
				if (0 != masterData.Length)
				{
					throw new IndexOutOfRangeException(" CharaPowerupExperienceMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" CharaPowerupExperienceMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 != masterData.Length)
				{
					throw new FormatException(" CharaPowerupExperienceMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" CharaPowerupExperienceMasterData : Empty", e);
				}
			}
		}



	};

	/**
	* キャラ強化値段マスタデータ
	*/
	public class CharaPowerupPriceMasterData : IFenlariaMasterData
	{
		// カラム番号
		enum Column : byte
		{
			Id,
			Rank,
			PowerupLevel,
			Price
		};

		private readonly int id;
		private readonly int rank;
		private readonly int powerupLevel;
		private readonly int price;


		public int ID { get { return id; } }
		public int Rank { get { return rank; } }
		public int PowerupLevel { get { return powerupLevel; } }
		public int Price { get { return price; } }

		/// <summary>
		/// Uses the same four-column layout as the experience row, with Price at index 3; Rank and
		/// PowerupLevel are the keys CharaPowerupPriceMaster indexes by.
		/// </summary>
		public CharaPowerupPriceMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
				powerupLevel = Utility.TryParseInt(masterData[(int)Column.PowerupLevel], 0);
				price = Utility.TryParseInt(masterData[(int)Column.Price], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				// A row with fewer than four fields is rethrown with its first field, or Empty
				// when it has none.
				if (0 != masterData.Length)
				{
					throw new IndexOutOfRangeException(" CharaPowerupPriceMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" CharaPowerupPriceMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 != masterData.Length)
				{
					throw new FormatException(" CharaPowerupPriceMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" CharaPowerupPriceMasterData : Empty", e);
				}
			}
		}



	};

	/**
	 * キャラ強化レベルマスタデータ
	 */
	public class CharaPowerupLevelMasterData : IFenlariaMasterData
	{
		// カラム番号
		enum Column : byte
		{
			Id,
			Rank,
			PowerupLevel,
			Exp
		};

		private readonly int id;
		private readonly int rank;
		private readonly int powerupLevel;
		private readonly int exp;


		public int ID { get { return id; } }
		public int Rank { get { return rank; } }
		public int PowerupLevel { get { return powerupLevel; } }
		public int Exp { get { return exp; } }

		/// <summary>
		/// Uses the same four-column layout, with Exp at index 3; Rank and PowerupLevel are the
		/// keys the level master indexes by and compares for the maximum.
		/// </summary>
		public CharaPowerupLevelMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				rank = Utility.TryParseInt(masterData[(int)Column.Rank], 0);
				powerupLevel = Utility.TryParseInt(masterData[(int)Column.PowerupLevel], 0);
				exp = Utility.TryParseInt(masterData[(int)Column.Exp], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				// A row with fewer than four fields is rethrown with its first field, or Empty
				// when it has none.
				if (0 != masterData.Length)
				{
					throw new IndexOutOfRangeException(" CharaPowerupLevelMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" CharaPowerupLevelMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 != masterData.Length)
				{
					throw new FormatException(" CharaPowerupLevelMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" CharaPowerupLevelMasterData : Empty", e);
				}
			}
		}



	}
}
