/*
 * Byte codes for area kind: Lobby is 0 and Field is 1.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum AreaType : byte
	{
		Lobby = 0,
		Field = 1
	}
}
