/*
 * Byte battle outcome codes ordered from CompleteWin at 1 to CompleteDefeat at 5; 0 is undefined.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum BattleResult : byte
	{
		Undefined = 0,
		/// <summary>勝利（完全勝利）</summary>
		CompleteWin = 1,
		/// <summary>勝利（普通勝利）</summary>
		Win = 2,
		/// <summary>引き分け</summary>
		Draw = 3,
		/// <summary>敗北（普通敗北）</summary>
		Lose = 4,
		/// <summary>敗北（完全敗北）</summary>
		CompleteDefeat = 5
	}
}
