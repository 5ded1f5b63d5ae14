/*
 * Parses one CSV row into an ID, a rank and a slot extension price, reading each cell at offset
 * plus its Column index. Index or format errors are rethrown with the first cell, or "Empty", in
 * the message.
 */
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラの拡張用追加価格データ.
	/// </summary>
	public class CharaSlotAttachPriceMasterData : IFenlariaMasterData
	{
		/// <summary>カラム.</summary>
		private enum Column : byte
		{
			/// <summary>
			/// Cell order: Id at 0, Rank at 1, Price at 2; Rank is the key
			/// CharaSlotAttachPriceMaster stores rows under.
			/// </summary>
			Id,			// Ｉｄ
			Rank,		// ランク
			Price,		// 価格
		}
		
		/// <summary>Ｉｄ.</summary>
		private readonly int id;

		/// <summary>ランク</summary>
		private readonly int rank;
		
		/// <summary>価格</summary>
		private readonly int price;

		/// <summary>ID.</summary>
		public int ID { get { return this.id; } }
		/// <summary>ランク.</summary>
		public int Rank { get { return this.rank; } }
		/// <summary>スロット拡張の価格.</summary>
		public int Price { get { return this.price; } }

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="masterData">キャラの拡張用追加価格マスターデータ</param>
		public CharaSlotAttachPriceMasterData(string[] masterData)
		{
			// Base index for every column; at 0 the row starts with the ID.
			int offset = 0;

			try
			{
				this.id = Utility.TryParseInt(masterData[offset + (int)Column.Id], 0);
				this.rank = Utility.TryParseInt(masterData[offset + (int)Column.Rank], 0);
				this.price = Utility.TryParseInt(masterData[offset + (int)Column.Price], 0);
			}
			catch ( System.IndexOutOfRangeException e)
			{
				// 要素数が足りないのかな
				if( 0 != masterData.Length)
				{
					// A row shorter than three cells lands here; the Length check before it avoids
					// reading masterData[0] from an empty row.
					throw new System.IndexOutOfRangeException( " CharaSlotPowerupOffsetMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new System.IndexOutOfRangeException( " CharaSlotPowerupOffsetMasterData : Num Of Column Error Empty", e);
				}
			}
			catch( System.FormatException e)
			{
				// パースに失敗したら最初のカラムの値を突っ込んどく
				if( 0 != masterData.Length)
				{
					throw new System.FormatException( " CharaSlotPowerupOffsetMasterData : " + masterData[0], e);
				}
				else
				{
					throw new System.FormatException( " CharaSlotPowerupOffsetMasterData : Empty", e);
				}
			}
		}
	}
}
