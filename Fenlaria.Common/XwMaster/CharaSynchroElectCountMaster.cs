/*
 * Loads synchro elect count rows from CSV and serves two lookups from two orderings of the same
 * rows. ReadMasterData fills a dictionary keyed by ID plus two lists, requires the Probability
 * values to total exactly 10000, then sorts one list by ascending weight and the other by
 * descending SynchroBonus. TryGetRandomMasterData draws a row by a running weight total over the
 * first list; GetResult maps a remaining count to a PowerupResult through the second. Both lists
 * hold usable orderings only after a load that returns true.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.XwMaster
{
	public sealed class CharaSynchroElectCountMaster : FenlariaMaster<CharaSynchroElectCountMasterData>
	{
		private static readonly CharaSynchroElectCountMaster instance = new CharaSynchroElectCountMaster();
		/// <summary>
		/// Rows in ascending Probability order, used by the weighted draw.
		/// </summary>
		private List<CharaSynchroElectCountMasterData> permyriadList = new List<CharaSynchroElectCountMasterData>();
		/// <summary>
		/// The same rows in descending SynchroBonus order, used by GetResult.
		/// </summary>
		private List<CharaSynchroElectCountMasterData> synchroBonusList = new List<CharaSynchroElectCountMasterData>();


		/// <summary>
		/// マスターデータファイル名.
		/// </summary>
		public override string Filename { get { return "xw_character_synchro_elect_counts.csv" ; } }

		/// <summary>
		/// インスタンス取得.
		/// </summary>
		public static CharaSynchroElectCountMaster Instance
		{
			get { return instance; }
		}


		/// <summary>
		/// 非公開コンストラクタ.
		/// </summary>
		private CharaSynchroElectCountMaster()
		{
		}


		protected override Dictionary <int, CharaSynchroElectCountMasterData> createMasterData()
		{
			return new Dictionary <int, CharaSynchroElectCountMasterData>();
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
			this.permyriadList.Clear();
			this.synchroBonusList.Clear();

			Dictionary<int,string[]> masterCsvMap;
			if (Utility.ConvertCSVToDictionary( filePath, out masterCsvMap ))
			{
				int sum = 0;

				try
				{
					foreach ( string[] masterArray in masterCsvMap.Values)
					{
						CharaSynchroElectCountMasterData newMasterData = new CharaSynchroElectCountMasterData( masterArray);
						this.masterData.Add( newMasterData.ID, newMasterData);
						this.permyriadList.Add( newMasterData);
						this.synchroBonusList.Add( newMasterData);
						sum += newMasterData.Probability;
					}
				}
				catch( ArgumentException e)
				{
					// IDの重複なので、IDなしにする必要がある
					throw new ArgumentException( typeof( CharaRankMasterData) + " Key overlap.", e);
				}
				
				// 振り分け値が足りてない！
				if( 10000 != sum)
				{
					// Thrown after the rows are stored and before either list is sorted.
					throw new Exception( "Invalid probability. value=" + sum);
				}

				// 振り分け値による抽選する時は昇順にしないとやっかい
				this.permyriadList.Sort( (a, b) => a.Probability - b.Probability );
				// 残チケットからの結果決定だから降順にしないと動かない
				this.synchroBonusList.Sort( (a, b) => b.SynchroBonus - a.SynchroBonus );

				return true;
			}
			else
			{ // ファイリードエラー
				return false;
			}
		}


		/// <summary>
		/// ランダムなマスターデータの取得.
		/// </summary>
		/// <param name="value">抽選値</param>
		/// <param name="data">ランダムなマスターデータ</param>
		/// <returns>取得できたらtrue</returns>
		public bool TryGetRandomMasterData( int value, out CharaSynchroElectCountMasterData data)
		{
			int sum = 0;

			foreach( CharaSynchroElectCountMasterData masterData in this.permyriadList)
			{
				sum += masterData.Probability;
				// Example with weights 2000 and 8000: values up to 2000 pick the first row, 2001
				// to 10000 the second, and anything above 10000 returns false.
				if( value <= sum)
				{
					data = masterData;
					return true;
				}
			}

			data = null;
			return false;
		}


		/// <summary>
		/// 結果の取得.
		/// </summary>
		/// <param name="value">残りチケット数</param>
		/// <returns>成否</returns>
		public PowerupResult GetResult(int value)
		{
			foreach ( CharaSynchroElectCountMasterData masterData in this.synchroBonusList)
			{
				// The first row whose threshold is at or below value wins, which is the largest
				// such threshold because of the descending sort: thresholds 100, 50, 0 map 70 to
				// the row with 50. A value below every threshold falls through to Fail.
				if ( value >= masterData.SynchroBonus)
				{
					return masterData.PowerupResult;
				}
			}

			// こないはず
			return PowerupResult.Fail;
		}
	}
}
