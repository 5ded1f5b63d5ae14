/*
 * Byte result codes for adding a powerup slot; Success is 0.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum AddPowerupSlotResult : byte
	{
		Success = 0,
		Fail = 1,
		NoItem = 2
	}
}
