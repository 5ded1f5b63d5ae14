/*
 * Loads slot powerup success rates from CSV into the base masterData dictionary keyed by Rank, and
 * looks rows up by rank. ReadMasterData replaces the dictionary before reading, so a failed read
 * returns false and leaves no rows.
 */
using System.Collections.Generic;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラスロット強化確率マスター.
	/// </summary>
	public sealed class CharaSlotPowerupRateMaster : FenlariaMaster<CharaSlotPowerupRateMasterData>
	{
		private static readonly CharaSlotPowerupRateMaster instance = new CharaSlotPowerupRateMaster();

		/// <summary>
		/// マスターデータファイル名.
		/// </summary>
		public override string Filename { get { return "xw_character_slot_powerup_rates.csv" ; } }

		/// <summary>
		/// インスタンス取得.
		/// </summary>
		public static CharaSlotPowerupRateMaster Instance { get { return instance; } }


		/// <summary>
		/// 非公開コンストラクタ.
		/// </summary>
		private CharaSlotPowerupRateMaster()
		{
		}

		/// <summary>
		/// マスターデータ作成
		/// </summary>
		protected override Dictionary<int, CharaSlotPowerupRateMasterData> createMasterData()
		{
			return new Dictionary <int, CharaSlotPowerupRateMasterData>();
		}
		
		/// <summary>
		/// マスターデータ読み込み.
		/// </summary>
		/// <param name="filePath">CSVファイルパス</param>
		/// <return>読み込み成功したらtrue</return>
		public override bool ReadMasterData( string filePath)
		{
			this.masterData = createMasterData();
			this.masterData.Clear();

			Dictionary<int,string[]> masterCsvMap;
			if (Utility.ConvertCSVToDictionary( filePath, out masterCsvMap ))
			{
				foreach ( string[] masterArray in masterCsvMap.Values)
				{
					// Parse errors from this constructor propagate before the duplicate check.
					CharaSlotPowerupRateMasterData newMasterData = new CharaSlotPowerupRateMasterData( masterArray);

					try
					{
						// Rank is the key, so each rank may appear once; a repeated rank throws,
						// and the row ID is not checked for duplicates.
						this.masterData.Add( newMasterData.Rank, newMasterData);
					}
					catch( System.ArgumentException e)
					{
						// データ不正
						throw new System.ArgumentException( typeof( CharaRankMasterData) + " Rank=" + newMasterData.Rank + " overlaped.", e);
					}
				}

				return true;
			}
			else
			{ // ファイリードエラー
				return false;
			}
		}


		public bool TryGetMasterDataByRank( int rank, out CharaSlotPowerupRateMasterData data)
		{
			// Passes the rank as the key to the base lookup, matching how ReadMasterData stored
			// the rows.
			return this.TryGetMasterData( rank, out data);
		}


	}
}
