/*
 * Parses one CSV row into an ID, a character rank and a price, each read at offset plus its Column
 * index. Index or format errors are rethrown with the first cell, or "Empty", in the message.
 */
using System;
using Fenlaria.Common.Packet;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラシンクロ価格マスターデータ.
	/// </summary>
	public class CharaSynchroPriceMasterData : IFenlariaMasterData
	{
		/// <summary>カラム.</summary>
		private enum Column : byte
		{
			/// <summary>
			/// Cell order: Id at 0, Rank at 1, Price at 2; Rank is the lookup key in
			/// CharaSynchroPriceMaster.
			/// </summary>
			Id,			// ID
			Rank,			// キャラランク
			Price,		// ポイント
		};

		/// <summary>ID</summary>
		private readonly int id;

		/// <summary>キャラランク</summary>
		private readonly int rank;

		/// <summary>ポイント</summary>
		private readonly int price;

		/// <summary>ID.</summary>
		public int					ID				{ get { return this.id; } }
		/// <summary>キャラランク.</summary>
		public int					Rank			{ get { return this.rank; } }
		/// <summary>ポイント.</summary>
		public int					Price			{ get { return this.price; } }

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="masterData">マスターデータ</param>
		public CharaSynchroPriceMasterData(string[] masterData)
		{
			// Base index for every column; at 0 the row starts with the ID.
			int offset = 0;

			try
			{
				this.id					= Utility.TryParseInt(masterData[offset + (int)Column.Id], 0);
				this.rank 				= Utility.TryParseInt(masterData[offset + (int)Column.Rank], 0);
				this.price 				= Utility.TryParseInt(masterData[offset + (int)Column.Price], 0);
			}
			catch ( IndexOutOfRangeException e)
			{
				// 要素数が足りないのかな
				if ( 0 != masterData.Length)
				{
					// Rows shorter than three cells end here; the Length check before this throw
					// keeps masterData[0] from failing on an empty row.
					throw new IndexOutOfRangeException( " CharaSynchroPriceMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException( " CharaSynchroPriceMasterData : Num Of Column Error Empty", e);
				}
			}
			catch ( FormatException e)
			{
				// パースに失敗したら最初のカラムの値を突っ込んどく
				if ( 0 != masterData.Length)
				{
					throw new FormatException( " CharaSynchroPriceMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException( " CharaSynchroPriceMasterData : Empty", e);
				}
			}
		}
	}
}
