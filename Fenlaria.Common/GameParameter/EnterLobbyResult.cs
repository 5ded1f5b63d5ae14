/*
 * Byte lobby-entry results; Success is 0 and InMatching implicitly 3.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum EnterLobbyResult : byte
	{
		Success = 0,
		Fatal,
		LobbyFull,
		InMatching
	}
}
