/*
 * Byte object-skill target sets numbered from EnemyPc at 1 to All at 5.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum ObjectSkillTargetType : byte
	{
		EnemyPc = 1,
		Enemy,
		FriendPc,
		Friend,
		All
	}
}
