/*
 * Indexes evolution material rows three ways while loading the CSV: by row ID, by target character
 * and rank into lists of material rows, and by the highest rank seen per character. ReadMasterData
 * clears all three, builds each row, adds it under its ID and then hands it to addMasterData,
 * which creates the nested buckets on first use. TryGetMasterDataList and GetMaxRank only read
 * those structures, so they reflect the last load.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラ進化素材マスター.
	/// </summary>
	public sealed class CharaEvolutionMaterialMaster : FenlariaMaster<CharaEvolutionMaterialMasterData>
	{
		private static readonly CharaEvolutionMaterialMaster instance = new CharaEvolutionMaterialMaster();
		/// <summary>
		/// Maps target character ID to rank to every material row for that pair; one pair can hold
		/// several rows.
		/// </summary>
		private Dictionary<int, Dictionary<int, List<CharaEvolutionMaterialMasterData>>> masterDataDic = new Dictionary<int, Dictionary<int, List<CharaEvolutionMaterialMasterData>>>();
		/// <summary>
		/// Highest Rank seen per target character ID, kept in step with masterDataDic by
		/// addMasterData.
		/// </summary>
		private Dictionary<int, int> rankDic = new Dictionary<int, int>();

		/// <summary>
		/// マスターデータファイル名.
		/// </summary>
		public override string Filename { get { return "xw_character_evolution_materials.csv" ; } }

		/// <summary>
		/// インスタンス取得.
		/// </summary>
		public static CharaEvolutionMaterialMaster Instance
		{
			get { return instance; }
		}


		/// <summary>
		/// 非公開コンストラクタ.
		/// </summary>
		private CharaEvolutionMaterialMaster()
		{
		}


		protected override Dictionary <int, CharaEvolutionMaterialMasterData> createMasterData()
		{
			return new Dictionary <int, CharaEvolutionMaterialMasterData>();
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
			this.rankDic.Clear();

			Dictionary<int,string[]> masterCsvMap;
			if (Utility.ConvertCSVToDictionary( filePath, out masterCsvMap ))
			{
				foreach ( string[] masterArray in masterCsvMap.Values)
				{
					// Built outside the try, so column and format errors from the constructor pass
					// up unwrapped.
					CharaEvolutionMaterialMasterData newMasterData = new CharaEvolutionMaterialMasterData( masterArray);
					try
					{
						// A duplicate ID throws here before addMasterData runs, so the nested
						// indexes never receive the duplicate row.
						this.masterData.Add( newMasterData.ID, newMasterData);
						this.addMasterData( newMasterData);
					}
					catch( ArgumentException e)
					{
						// データ不正
						throw new ArgumentException( typeof( CharaEvolutionMaterialMasterData) + " addMaterData failed. Id=" + newMasterData.ID, e);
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
		///マスターデータ追加.
		/// </summary>
		/// <param name="data">マスターデータ</param>
		private void addMasterData( CharaEvolutionMaterialMasterData data)
		{
			Dictionary<int, List<CharaEvolutionMaterialMasterData>> rankListDic;
			if( !this.masterDataDic.TryGetValue( data.CharacterMasterId, out rankListDic))
			{ // 初回
				rankListDic = new Dictionary<int, List<CharaEvolutionMaterialMasterData>>();
				this.masterDataDic.Add( data.CharacterMasterId, rankListDic);
			}

			List<CharaEvolutionMaterialMasterData> list;
			if( !rankListDic.TryGetValue( data.Rank, out list))
			{ // 初回
				list = new List<CharaEvolutionMaterialMasterData>();
				rankListDic.Add( data.Rank, list);
			}
			
			list.Add( data);
			
			// Example: rows for character 5 at ranks 2, 4, 3 set rankDic[5] to 2, then 4, and
			// leave it at 4.
			if ( this.rankDic.ContainsKey( data.CharacterMasterId) )
			{
				// 最大ランク更新
				this.rankDic[data.CharacterMasterId] = Math.Max( this.rankDic[data.CharacterMasterId], data.Rank);
			}
			else
			{
				// 最大ランク更新
				this.rankDic.Add( data.CharacterMasterId, data.Rank);
			}
		}
		
		
		public bool TryGetMasterDataList( int characterMasterId, int rank, out List<CharaEvolutionMaterialMasterData> list)
		{
			Dictionary<int, List<CharaEvolutionMaterialMasterData>> rankListDic;
			if( this.masterDataDic.TryGetValue( characterMasterId, out rankListDic))
			{
				// When the character exists but the rank does not, TryGetValue leaves list null,
				// unlike the empty list returned below for an unknown character.
				return rankListDic.TryGetValue( rank, out list);
			}
			list = new List<CharaEvolutionMaterialMasterData>();
			return false;
		}
		
		
		public int GetMaxRank( int characterMasterId)
		{
			int ret;
			// A character with no material rows reports 1 as its maximum rank.
			if ( this.rankDic.TryGetValue( characterMasterId, out ret) )
			{
				return ret;
			}
			// ここには来ないはず
			return 1;
		}
	}
}
