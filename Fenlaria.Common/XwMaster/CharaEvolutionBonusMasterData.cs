/*
 * Turns one CSV row into an immutable record of ID, draw weight and bonus, reading each cell at
 * offset plus its Column index. Index and format errors are rethrown with the row's first cell in
 * the message, or with "Empty" when the row has no cells.
 */
using System;
using Fenlaria.Common.Packet;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラ進化ボーナスマスターデータ.
	/// </summary>
	public class CharaEvolutionBonusMasterData : IFenlariaMasterData
	{
		/// <summary>カラム.</summary>
		private enum Column : byte
		{
			/// <summary>
			/// Enum order fixes the cell positions: Id is cell 0, Probability cell 1, SynchroBonus
			/// cell 2.
			/// </summary>
			Id,			// ID
			Probability,			// 確率
			SynchroBonus,			// ボーナス
		};

		/// <summary>ID</summary>
		private readonly int id;

		/// <summary>確率</summary>
		private readonly int probability;

		/// <summary>シンクロボーナス</summary>
		private readonly int synchroBonus;

		/// <summary>ID.</summary>
		public int					ID				{ get { return this.id; } }
		/// <summary>確率.</summary>
		public int					Probability		{ get { return this.probability; } }
		/// <summary>ボーナス.</summary>
		public int					SynchroBonus	{ get { return this.synchroBonus; } }

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="masterData">マスターデータ</param>
		public CharaEvolutionBonusMasterData(string[] masterData)
		{
			// Added to every column index so all reads shift together; at 0 the row's first cell
			// is the ID.
			int offset = 0;

			try
			{
				this.id					= Utility.TryParseInt(masterData[offset + (int)Column.Id], 0);
				this.probability 		= Utility.TryParseInt(masterData[offset + (int)Column.Probability], 0);
				this.synchroBonus		= Utility.TryParseInt(masterData[offset + (int)Column.SynchroBonus], 0);
			}
			catch ( IndexOutOfRangeException e)
			{
				// 要素数が足りないのかな
				if ( 0 != masterData.Length)
				{
					// Reached only when the row has at least one cell, so masterData[0] can be
					// read; a row with fewer than three cells lands here.
					throw new IndexOutOfRangeException( " CharaEvolutionBonusMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException( " CharaEvolutionBonusMasterData : Num Of Column Error Empty", e);
				}
			}
			catch ( FormatException e)
			{
				// パースに失敗したら最初のカラムの値を突っ込んどく
				if ( 0 != masterData.Length)
				{
					throw new FormatException( " CharaEvolutionBonusMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException( " CharaEvolutionBonusMasterData : Empty", e);
				}
			}
		}
	}
}
