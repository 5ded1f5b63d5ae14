/*
 * Parses one CSV row into an ID, a rank and a float powerup rate, reading each cell at offset plus
 * its Column index. Index or format errors are rethrown with the first cell, or "Empty", in the
 * message.
 */
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラの拡張成功確率のデータ.
	/// </summary>
	public class CharaSlotPowerupRateMasterData : IFenlariaMasterData
	{
		/// <summary>カラム.</summary>
		private enum Column : byte
		{
			/// <summary>
			/// Cell order: Id at 0, Rank at 1, PowerupRate at 2.
			/// </summary>
			Id,					// Ｉｄ
			Rank,				// ランク
			PowerupRate,		// 強化確率
		}
		
		/// <summary>Ｉｄ.</summary>
		private readonly int id;

		/// <summary>ランク</summary>
		private readonly int rank;
		
		/// <summary>強化確率</summary>
		private readonly float powerupRate;

		/// <summary>ID.</summary>
		public int ID { get { return this.id; } }
		/// <summary>ランク.</summary>
		public int Rank { get { return this.rank; } }
		/// <summary>スロット拡張の強化確率.</summary>
		public float PowerupRate { get { return this.powerupRate; } }

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="masterData">キャラの拡張成功確率マスターデータ</param>
		public CharaSlotPowerupRateMasterData(string[] masterData)
		{
			int offset = 0;

			try
			{
				this.id = Utility.TryParseInt(masterData[offset + (int)Column.Id], 0);
				this.rank = Utility.TryParseInt(masterData[offset + (int)Column.Rank], 0);
				// The rate is the only column parsed as float, with 0f passed as the default
				// argument.
				this.powerupRate = Utility.TryParseFloat(masterData[offset + (int)Column.PowerupRate], 0f);
			}
			catch ( System.IndexOutOfRangeException e)
			{
				// 要素数が足りないのかな
				if( 0 != masterData.Length)
				{
					// Rows shorter than three cells end here; the Length check before this throw
					// avoids indexing an empty row again.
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
