/*
 * Byte authentication result; Success is 0 and Fail implicitly 1.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum AuthResult : byte
	{
		Success = 0,
		Fail
	}
}
