/*
 * Loads slot extension price rows from CSV into the base masterData dictionary keyed by Rank
 * rather than ID, and looks rows up by rank. ReadMasterData replaces that dictionary before
 * reading, so a failed read returns false with no rows loaded.
 */
using System.Collections.Generic;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラスロット拡張用追加価格マスター.
	/// </summary>
	public sealed class CharaSlotAttachPriceMaster : FenlariaMaster<CharaSlotAttachPriceMasterData>
	{
		private static readonly CharaSlotAttachPriceMaster instance = new CharaSlotAttachPriceMaster();

		/// <summary>
		/// マスターデータファイル名.
		/// </summary>
		public override string Filename { get { return "xw_character_slot_attach_prices.csv" ; } }

		/// <summary>
		/// インスタンス取得.
		/// </summary>
		public static CharaSlotAttachPriceMaster Instance { get { return instance; } }


		/// <summary>
		/// 非公開コンストラクタ.
		/// </summary>
		private CharaSlotAttachPriceMaster()
		{
		}

		/// <summary>
		/// マスターデータ作成
		/// </summary>
		protected override Dictionary<int, CharaSlotAttachPriceMasterData> createMasterData()
		{
			return new Dictionary <int, CharaSlotAttachPriceMasterData>();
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
					CharaSlotAttachPriceMasterData newMasterData = new CharaSlotAttachPriceMasterData( masterArray);

					try
					{
						// Keyed by Rank, so two rows with the same rank throw even if their IDs
						// differ, while duplicate IDs with different ranks are accepted.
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


		public bool TryGetMasterDataByRank( int rank, out CharaSlotAttachPriceMasterData data)
		{
			// Passes the rank as the key to the base lookup, which matches because ReadMasterData
			// stores rows under Rank.
			return this.TryGetMasterData( rank, out data);
		}


	}
}
