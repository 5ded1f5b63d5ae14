/*
 * Byte powerup outcomes from Good at 1 to Fail at 4; 0 is not a defined member.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum PowerupResult : byte
	{
		/// <summary>良配合</summary>
		Good = 1,
		/// <summary>大成功</summary>
		BigSuccess,
		/// <summary>超成功</summary>
		SuperSuccess,
		/// <summary>失敗</summary>
		Fail
	}
}
