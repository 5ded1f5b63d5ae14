namespace Fenlaria.Common.GameParameter
{
	/// <summary>
	/// Sent as a byte; Japanese 0 is the default and the fallback for missing texts.
	/// </summary>
	public enum Language : byte
	{
		Japanese = 0,
		English,
		ChineseTraditional,
		ChineseSimplified
	}
}
