/*
 * Parses one CSV row into an ID, a draw weight, a SynchroBonus threshold and a PowerupResult,
 * reading each cell at offset plus its Column index. Index or format errors are rethrown with the
 * first cell, or "Empty", in the message.
 */
using System;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// シンクロ投票回数マスターデータ.
	/// </summary>
	public class CharaSynchroElectCountMasterData : IFenlariaMasterData
	{
		/// <summary>カラム.</summary>
		private enum Column : byte
		{
			/// <summary>
			/// Cell order: Id 0, Probability 1, SynchroBonus 2, PowerupResult 3.
			/// </summary>
			Id,				// ID
			Probability,	// 確率
			SynchroBonus,	// シンクロボーナス
			PowerupResult,	// 結果
		};

		/// <summary>ID</summary>
		private readonly int id;

		/// <summary>確率</summary>
		private readonly int probability;

		/// <summary>シンクロボーナス</summary>
		private readonly int synchroBonus;

		/// <summary>結果</summary>
		private readonly PowerupResult powerupResult;

		/// <summary>ID.</summary>
		public int					ID				{ get { return this.id; } }
		/// <summary>確率.</summary>
		public int					Probability		{ get { return this.probability; } }
		/// <summary>シンクロボーナス.</summary>
		public int					SynchroBonus	{ get { return this.synchroBonus; } }
		/// <summary>結果.</summary>
		public PowerupResult		PowerupResult	{ get { return this.powerupResult; } }

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="masterData">マスターデータ</param>
		public CharaSynchroElectCountMasterData(string[] masterData)
		{
			// Base index for every column; 0 puts the ID in the first cell.
			int offset = 0;

			try
			{
				this.id					= Utility.TryParseInt(masterData[offset + (int)Column.Id], 0);
				this.probability 		= Utility.TryParseInt(masterData[offset + (int)Column.Probability], 0);
				this.synchroBonus		= Utility.TryParseInt(masterData[offset + (int)Column.SynchroBonus], 0);
				// Parsed as a byte with 1 as the default argument and cast to PowerupResult, so
				// the cell holds the enum's numeric value.
				this.powerupResult		= (PowerupResult)Utility.TryParseByte(masterData[offset + (int)Column.PowerupResult], 1);
			}
			catch ( IndexOutOfRangeException e)
			{
				// 要素数が足りないのかな
				if ( 0 != masterData.Length)
				{
					// Rows shorter than four cells end here; the Length check before it avoids
					// reading masterData[0] from an empty row.
					throw new IndexOutOfRangeException( " CharaSynchroElectCountMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException( " CharaSynchroElectCountMasterData : Num Of Column Error Empty", e);
				}
			}
			catch ( FormatException e)
			{
				// パースに失敗したら最初のカラムの値を突っ込んどく
				if ( 0 != masterData.Length)
				{
					throw new FormatException( " CharaSynchroElectCountMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException( " CharaSynchroElectCountMasterData : Empty", e);
				}
			}
		}
	}
}
