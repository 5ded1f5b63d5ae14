/*
 * Byte match judgements; 1 to 3 are ordinary outcomes, 4 and 5 are the complete-win variants, and
 * 0 is unknown.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum JudgeType : byte
	{
		Unknown = 0,
		/// <summary>赤軍の勝ち</summary>
		WinnerRed = 1,
		/// <summary>青軍の勝ち</summary>
		WinnerBlue = 2,
		/// <summary>引き分け</summary>
		Draw = 3,
		/// <summary>赤軍完全勝利</summary>
		CompleteWinnerRed = 4,
		/// <summary>青軍完全勝利</summary>
		CompleteWinnerBlue = 5
	}
}
