/*
 * Byte target kinds numbered from Self at 0; Max is 4, one past Friend_Tower.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum TargetType : byte
	{
		Self = 0,
		Friend_Player,
		Friend_NPC,
		Friend_Tower,
		Max
	}
}
