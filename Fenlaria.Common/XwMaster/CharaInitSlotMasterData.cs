/*
 * Parses one CSV row into an ID, an initial slot count and its draw weight, each read at offset
 * plus its Column index. Index or format errors are rethrown with the first cell, or "Empty", in
 * the message.
 */
using System;
using Fenlaria.Common.Packet;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// キャラ初期スロット分散マスターデータ.
	/// </summary>
	public class CharaInitSlotMasterData : IFenlariaMasterData
	{
		/// <summary>カラム.</summary>
		private enum Column : byte
		{
			/// <summary>
			/// SlotNum sits between Id and Probability here, so cell 1 is the slot count and cell 2
			/// the weight.
			/// </summary>
			Id,			// ID
			SlotNum,			// 初期スロット数
			Probability,		// 確率の分子
		};

		/// <summary>ID</summary>
		private readonly int id;

		/// <summary>初期スロット数</summary>
		private readonly int slotNum;

		/// <summary>確率の分子</summary>
		private readonly int probability;

		/// <summary>ID.</summary>
		public int					ID				{ get { return this.id; } }
		/// <summary>初期スロット数.</summary>
		public int					SlotNum			{ get { return this.slotNum; } }
		/// <summary>確率の分子.</summary>
		public int					Probability		{ get { return this.probability; } }

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="masterData">マスターデータ</param>
		public CharaInitSlotMasterData(string[] masterData)
		{
			int offset = 0;

			try
			{
				this.id					= Utility.TryParseInt(masterData[offset + (int)Column.Id], 0);
				this.slotNum			= Utility.TryParseInt(masterData[offset + (int)Column.SlotNum], 0);
				// CharaInitSlotMaster sums this value over all rows and rejects a file whose total
				// is not 10000.
				this.probability		= Utility.TryParseInt(masterData[offset + (int)Column.Probability], 0);
			}
			catch ( IndexOutOfRangeException e)
			{
				// 要素数が足りないのかな
				if ( 0 != masterData.Length)
				{
					// The Length check before this throw keeps masterData[0] from throwing again
					// when the row is empty; rows shorter than three cells land here.
					throw new IndexOutOfRangeException( " CharaInitSlotMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException( " CharaInitSlotMasterData : Num Of Column Error Empty", e);
				}
			}
			catch ( FormatException e)
			{
				// パースに失敗したら最初のカラムの値を突っ込んどく
				if ( 0 != masterData.Length)
				{
					throw new FormatException( " CharaInitSlotMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException( " CharaInitSlotMasterData : Empty", e);
				}
			}
		}
	}
}
