/*
 * Byte field object kinds numbered implicitly from RedWarp at 0, so BlueWarp is 7, RedTank 21 and
 * BlueShop 31; inserting a member shifts every later code.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum ObjectType : byte
	{
		RedWarp = 0,
		RedSubTower1,
		RedSubTower2,
		RedSubTower3,
		RedSubTower4,
		RedSubTower5,
		RedMainTower,
		BlueWarp,
		BlueSubTower1,
		BlueSubTower2,
		BlueSubTower3,
		BlueSubTower4,
		BlueSubTower5,
		BlueMainTower,
		Wall,
		Item,
		Tank,
		RedStart,
		RedRespawn,
		BlueStart,
		BlueRespawn,
		RedTank,
		BlueTank,
		RedWall,
		BlueWall,
		RedNpcL,
		BlueNpcL,
		NeutralMob,
		RedMiniNpc,
		BlueMiniNpc,
		RedShop,
		BlueShop
	}
}
