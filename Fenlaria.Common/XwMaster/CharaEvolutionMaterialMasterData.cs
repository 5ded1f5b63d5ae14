/*
 * Parses one CSV row for an evolution material into five read-only integers: the row ID, the
 * target character and rank, and the material character and rank. Each cell is read at offset plus
 * its Column index. Index or format errors are rethrown with the row's first cell in the message,
 * or with "Empty" for a row with no cells.
 */
using System;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラ進化素材マスターデータ.
	/// </summary>
	public class CharaEvolutionMaterialMasterData : IFenlariaMasterData
	{
		/// <summary>カラム.</summary>
		private enum Column : byte
		{
			/// <summary>
			/// Enum order is the column order, cells 0 to 4 in the listed sequence, so a new column
			/// must be appended or every later index shifts.
			/// </summary>
			Id,						// ID
			CharacterMasterId,		// 対象キャラのマスターＩＤ
			Rank,					// 対象キャラのランク
			MaterialCharacterMasterId,	// 素材キャラのマスターＩＤ
			MaterialRank,			// 素材キャラのランク
		}

		/// <summary>ID</summary>
		private readonly int id;

		/// <summary> 対象キャラのマスターＩＤ.</summary>
		private readonly int characterMasterId;

		/// <summary> 対象キャラのランク.</summary>
		private readonly int rank;

		/// <summary> 素材キャラのマスターＩＤ.</summary>
		private readonly int materialCharacterMasterId;

		/// <summary> 素材キャラのランク.</summary>
		private readonly int materialRank;

		/// <summary>ID</summary>
		public int					ID						{ get { return this.id; } }
		/// <summary>対象キャラのマスターＩＤ.</summary>
		public int					CharacterMasterId		{ get { return this.characterMasterId; } }
		/// <summary>対象キャラのランク.</summary>
		public int					Rank					{ get { return this.rank; } }
		/// <summary>素材キャラのマスターＩＤ.</summary>
		public int					MaterialCharacterMasterId	{ get { return this.materialCharacterMasterId; } }
		/// <summary>素材キャラのランク.</summary>
		public int					MaterialRank			{ get { return this.materialRank; } }

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="masterData">マスターデータ</param>
		public CharaEvolutionMaterialMasterData(string[] masterData)
		{
			// Added to each column index; at 0 the ID is the row's first cell.
			int offset = 0;

			try
			{
				this.id								= Utility.TryParseInt(masterData[offset + (int)Column.Id], 0);
				this.characterMasterId 				= Utility.TryParseInt(masterData[offset + (int)Column.CharacterMasterId], 0);
				this.rank 							= Utility.TryParseInt(masterData[offset + (int)Column.Rank], 0);
				this.materialCharacterMasterId 		= Utility.TryParseInt(masterData[offset + (int)Column.MaterialCharacterMasterId], 0);
				this.materialRank 					= Utility.TryParseInt(masterData[offset + (int)Column.MaterialRank], 0);
			}
			catch ( IndexOutOfRangeException e)
			{
				// 要素数が足りないのかな
				if ( 0 != masterData.Length)
				{
					// A row shorter than five cells lands here; the Length check before this throw
					// keeps masterData[0] from failing again on an empty row.
					throw new IndexOutOfRangeException( " CharaEvolutionMaterialMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException( " CharaEvolutionMaterialMasterData : Num Of Column Error Empty", e);
				}
			}
			catch ( FormatException e)
			{
				// パースに失敗したら最初のカラムの値を突っ込んどく
				if ( 0 != masterData.Length)
				{
					// Also guarded by the Length check, since reading masterData[0] on an empty
					// row would replace this exception.
					throw new FormatException( " CharaEvolutionMaterialMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException( " CharaEvolutionMaterialMasterData : Empty", e);
				}
			}
		}
	}
}
