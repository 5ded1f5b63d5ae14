/*
 * Byte server states: Ready is 0, Maintenance 1 and ReEntry 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum ServerStatus : byte
	{
		Ready = 0,
		Maintenance,
		ReEntry
	}
}
