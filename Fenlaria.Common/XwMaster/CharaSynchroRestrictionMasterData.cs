/*
 * Parses one CSV row of synchro conditions into an ID, a total bonus value and a rank, reading
 * each cell at offset plus its Column index. Index or format errors are rethrown with the first
 * cell, or "Empty", in the message.
 */
using System;
using Fenlaria.Common.Packet;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// シンクロ可能条件マスターデータ.
	/// </summary>
	public class CharaSynchroRestrictionMasterData : IFenlariaMasterData
	{
		/// <summary>カラム.</summary>
		private enum Column : byte
		{
			/// <summary>
			/// Cell order: Id 0, TotalBonus 1, Rank 2; new columns belong at the end so these
			/// indices stay put.
			/// </summary>
			Id,					// 条件ＩＤ
			TotalBonus,			// トータルボーナス値
			Rank,				// 対象となるランク
		};

		/// <summary>ID</summary>
		private readonly int id;

		/// <summary>トータルボーナス値</summary>
		private readonly int totalBonus;

		/// <summary>ランク</summary>
		private readonly int rank;

		/// <summary>ID.</summary>
		public int					ID				{ get { return this.id; } }
		
		/// <summary>トータルボーナス.</summary>
		public int					TotalBonus		{ get { return this.totalBonus; } }

		/// <summary>ランク.</summary>
		public int					Rank			{ get { return this.rank; } }

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="masterData">マスターデータ</param>
		public CharaSynchroRestrictionMasterData(string[] masterData)
		{
			// Base index for every column; 0 puts the ID in the first cell.
			int offset = 0;

			try
			{
				this.id						= Utility.TryParseInt(masterData[offset + (int)Column.Id], 0);
				this.totalBonus 			= Utility.TryParseInt(masterData[offset + (int)Column.TotalBonus], 0);
				this.rank 					= Utility.TryParseInt(masterData[offset + (int)Column.Rank], 0);
			}
			catch ( IndexOutOfRangeException e)
			{
				// 要素数が足りないのかな
				if ( 0 != masterData.Length)
				{
					// Rows shorter than three cells land here; the preceding Length check keeps
					// masterData[0] from throwing on an empty row.
					throw new IndexOutOfRangeException( " CharaSynchroRestrictionMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException( " CharaSynchroRestrictionMasterData : Num Of Column Error Empty", e);
				}
			}
			catch ( FormatException e)
			{
				// パースに失敗したら最初のカラムの値を突っ込んどく
				if ( 0 != masterData.Length)
				{
					throw new FormatException( " CharaSynchroRestrictionMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException( " CharaSynchroRestrictionMasterData : Empty", e);
				}
			}
		}
	}
}
