/*
 * Byte target-marker actions: None is 0, Attack 1 and Defense 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum TargetMarkerActionType : byte
	{
		None = 0,
		Attack,
		Defense
	}
}
