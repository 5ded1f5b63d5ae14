/*
 * Read-only master record pairing bullet and offset IDs with record-typed properties, plus a shot
 * timing and a trace flag.
 */
namespace Fenlaria.Common.Master
{
	public interface IBulletSetMasterData
	{
		float ShotTiming { get; }

		int BulletID { get; }

		SkillBulletMasterData Bullet { get; }

		int BulletOffsetID { get; }

		SkillBulletOffsetMasterData BulletOffset { get; }

		bool TraceFlag { get; }
	}
}
