/*
 * Loads evolution price rows from CSV into two dictionaries, one keyed by ID and one keyed by
 * Rank, and answers lookups by rank. ReadMasterData clears both before reading, so a failed read
 * returns false with nothing loaded. IDs and ranks must each be unique across the file.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラ進化価格マスター.
	/// </summary>
	public sealed class CharaEvolutionPriceMaster : FenlariaMaster<CharaEvolutionPriceMasterData>
	{
		private static readonly CharaEvolutionPriceMaster instance = new CharaEvolutionPriceMaster();
		/// <summary>
		/// Maps rank to price row; TryGetMasterDataByRank reads only this dictionary.
		/// </summary>
		private Dictionary<int, CharaEvolutionPriceMasterData> masterDataDic = new Dictionary<int, CharaEvolutionPriceMasterData>();


		/// <summary>
		/// マスターデータファイル名.
		/// </summary>
		public override string Filename { get { return "xw_character_evolution_prices.csv" ; } }

		/// <summary>
		/// インスタンス取得.
		/// </summary>
		public static CharaEvolutionPriceMaster Instance
		{
			get { return instance; }
		}


		/// <summary>
		/// 非公開コンストラクタ.
		/// </summary>
		private CharaEvolutionPriceMaster()
		{
		}


		protected override Dictionary <int, CharaEvolutionPriceMasterData> createMasterData()
		{
			return new Dictionary <int, CharaEvolutionPriceMasterData>();
		}
		

		/// <summary>
		/// マスターデータ読み込み.
		/// </summary>
		/// <param name="filePath">CSVファイルパス</param>
		/// <return>読み込み成功したらtrue</return>
		public override bool ReadMasterData(string filePath)
		{
			this.masterData = this.createMasterData();
			this.masterData.Clear();
			this.masterDataDic.Clear();

			Dictionary<int,string[]> masterCsvMap;
			if (Utility.ConvertCSVToDictionary( filePath, out masterCsvMap ))
			{
				foreach ( string[] masterArray in masterCsvMap.Values)
				{
					// Constructor errors sit outside the try and propagate as thrown.
					CharaEvolutionPriceMasterData newMasterData = new CharaEvolutionPriceMasterData( masterArray);
					try
					{
						this.masterData.Add( newMasterData.ID, newMasterData);
						// Added after the ID entry, so a duplicate Rank throws with the row
						// already in masterData.
						this.masterDataDic.Add( newMasterData.Rank, newMasterData);
					}
					catch( ArgumentException e)
					{
						// データ不正
						throw new ArgumentException( typeof( CharaRankMasterData) + " Id=" + newMasterData.ID + " or Rank=" + newMasterData.Rank + " overlaped.", e);
					}
				}

				return true;
			}
			else
			{ // ファイリードエラー
				return false;
			}
		}


		/// <summary>
		/// ランクからマスターデータ取得.
		/// </summary>
		/// <param name="rank">ランク</param>
		/// <param name="data">マスターデータ</param>
		/// <returns>取得できたらtrue</returns>
		public bool TryGetMasterDataByRank( int rank, out CharaEvolutionPriceMasterData data)
		{
			// Returns false with data null for a rank absent from the file, for example a rank
			// above the highest one listed.
			return this.masterDataDic.TryGetValue( rank, out data);
		}


	}
}
