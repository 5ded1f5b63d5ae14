/*
 * Loads initial slot distribution rows from CSV and draws one by weight. ReadMasterData fills a
 * dictionary keyed by ID and a list with the same rows, requires the Probability values to total
 * exactly 10000, then sorts the list by ascending weight. TryGetRandomMasterData adds weights
 * along that list until the running total reaches the given value, so each row covers a band of
 * values as wide as its weight.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	public sealed class CharaInitSlotMaster : FenlariaMaster<CharaInitSlotMasterData>
	{
		private static readonly CharaInitSlotMaster instance = new CharaInitSlotMaster();
		/// <summary>
		/// Draw order of the rows; ReadMasterData must rebuild it before any draw.
		/// </summary>
		List<CharaInitSlotMasterData> masterDataList = new List<CharaInitSlotMasterData>();

		/// <summary>
		/// マスターデータファイル名.
		/// </summary>
		public override string Filename { get { return "xw_character_init_slots.csv" ; } }

		/// <summary>
		/// インスタンス取得.
		/// </summary>
		public static CharaInitSlotMaster Instance
		{
			get { return instance; }
		}


		/// <summary>
		/// 非公開コンストラクタ.
		/// </summary>
		private CharaInitSlotMaster()
		{
		}


		protected override Dictionary <int, CharaInitSlotMasterData> createMasterData()
		{
			return new Dictionary <int, CharaInitSlotMasterData>();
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
			this.masterDataList.Clear();

			Dictionary<int,string[]> masterCsvMap;
			if (Utility.ConvertCSVToDictionary( filePath, out masterCsvMap ))
			{
				int sum = 0;

				try
				{
					foreach ( string[] masterArray in masterCsvMap.Values)
					{
						CharaInitSlotMasterData newMasterData = new CharaInitSlotMasterData( masterArray);
						this.masterData.Add( newMasterData.ID, newMasterData);
						this.masterDataList.Add( newMasterData);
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
					// Reached with the rows already stored in both collections.
					throw new Exception( "Invalid probability. value=" + sum);
				}

				// 振り分け値による抽選する時は昇順にしないとやっかい
				this.masterDataList.Sort( (a, b) => a.Probability - b.Probability );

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
		/// <param name="data">ランダムな初期スロットのマスターデータ</param>
		/// <returns>取得できたらtrue</returns>
		public bool TryGetRandomMasterData( int value, out CharaInitSlotMasterData data)
		{
			int sum = 0;

			foreach( CharaInitSlotMasterData masterData in this.masterDataList)
			{
				sum += masterData.Probability;
				// Example with weights 500, 2000, 7500: value 500 stops at the first row, 501 at
				// the second, 2501 at the third; a value above 10000 returns false with null.
				if( value <= sum)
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
