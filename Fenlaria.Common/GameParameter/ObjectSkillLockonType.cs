/*
 * Byte lock-on modes for object skills: Lockon is 1, NoLock 2 and Both 3.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum ObjectSkillLockonType : byte
	{
		Lockon = 1,
		NoLock,
		Both
	}
}
