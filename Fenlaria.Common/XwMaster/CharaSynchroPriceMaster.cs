/*
 * Loads synchro price rows from CSV into a dictionary keyed by ID and another keyed by Rank, and
 * looks prices up by rank. Both are cleared before the read, so a failed read returns false with
 * nothing loaded. IDs and ranks must each be unique.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラシンクロ価格マスター.
	/// </summary>
	public sealed class CharaSynchroPriceMaster : FenlariaMaster<CharaSynchroPriceMasterData>
	{
		private static readonly CharaSynchroPriceMaster instance = new CharaSynchroPriceMaster();
		/// <summary>
		/// Maps rank to price row; TryGetMasterDataByRank reads it.
		/// </summary>
		private Dictionary<int, CharaSynchroPriceMasterData> masterDataDic = new Dictionary<int, CharaSynchroPriceMasterData>();


		/// <summary>
		/// マスターデータファイル名.
		/// </summary>
		public override string Filename { get { return "xw_character_synchro_prices.csv" ; } }

		/// <summary>
		/// インスタンス取得.
		/// </summary>
		public static CharaSynchroPriceMaster Instance
		{
			get { return instance; }
		}


		/// <summary>
		/// 非公開コンストラクタ.
		/// </summary>
		private CharaSynchroPriceMaster()
		{
		}


		protected override Dictionary <int, CharaSynchroPriceMasterData> createMasterData()
		{
			return new Dictionary <int, CharaSynchroPriceMasterData>();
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
					// Parse errors from this constructor propagate unwrapped, since it sits
					// outside the try.
					CharaSynchroPriceMasterData newMasterData = new CharaSynchroPriceMasterData( masterArray);
					try
					{
						this.masterData.Add( newMasterData.ID, newMasterData);
						// Added after the ID entry, so a repeated Rank throws with the row already
						// stored in masterData.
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
		public bool TryGetMasterDataByRank( int rank, out CharaSynchroPriceMasterData data)
		{
			// A rank missing from the file returns false with data set to null.
			return this.masterDataDic.TryGetValue( rank, out data);
		}


	}
}
