/*
 * Loads the evolution bonus CSV into a dictionary keyed by ID and into a list holding the same
 * rows, then picks one row by weighted draw. ReadMasterData must run first: it fills both
 * collections, requires the Probability column to total exactly 10000, and sorts the list by
 * ascending weight. TryGetRandomMasterData walks that sorted list, adding weights until the
 * running total reaches the drawn value. The single shared instance holds this state between
 * calls.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラ進化ボーナスマスター.
	/// </summary>
	public sealed class CharaEvolutionBonusMaster : FenlariaMaster<CharaEvolutionBonusMasterData>
	{
		private static readonly CharaEvolutionBonusMaster instance = new CharaEvolutionBonusMaster();
		/// <summary>
		/// Holds the same rows as masterData, kept in ascending Probability order for the weighted
		/// draw; each ReadMasterData call rebuilds it.
		/// </summary>
		List<CharaEvolutionBonusMasterData> masterDataList = new List<CharaEvolutionBonusMasterData>();

		/// <summary>
		/// マスターデータファイル名.
		/// </summary>
		public override string Filename { get { return "xw_character_evolution_bonuses.csv" ; } }

		/// <summary>
		/// インスタンス取得.
		/// </summary>
		public static CharaEvolutionBonusMaster Instance
		{
			get { return instance; }
		}


		/// <summary>
		/// 非公開コンストラクタ.
		/// </summary>
		private CharaEvolutionBonusMaster()
		{
		}


		protected override Dictionary <int, CharaEvolutionBonusMasterData> createMasterData()
		{
			return new Dictionary <int, CharaEvolutionBonusMasterData>();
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
						CharaEvolutionBonusMasterData newMasterData = new CharaEvolutionBonusMasterData( masterArray);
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
					// Thrown after both collections are filled, so a rejected file leaves its rows
					// in place.
					throw new Exception( "Invalid probability. value=" + sum);
				}

				// 振り分け値による抽選する時は昇順にしないとやっかい
				this.masterDataList.Sort( (a, b) => a.Probability - b.Probability );

				return true;
			}
			else
			{ // ファイリードエラー
				// The collections were cleared before the read, so a failed read leaves no earlier
				// data behind.
				return false;
			}
		}


		/// <summary>
		/// ランダムなマスターデータの取得.
		/// </summary>
		/// <param name="value">抽選値</param>
		/// <param name="data">ランダムな進化ボーナスのマスターデータ</param>
		/// <returns>取得できたらtrue</returns>
		public bool TryGetRandomMasterData( int value, out CharaEvolutionBonusMasterData data)
		{
			int sum = 0;

			foreach( CharaEvolutionBonusMasterData masterData in this.masterDataList)
			{
				sum += masterData.Probability;
				// Example with weights 1000, 3000, 6000: value 2500 passes 1000 and stops at the
				// running total 4000, returning the second row; value 10001 exceeds 10000 and
				// falls through to false with null.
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
