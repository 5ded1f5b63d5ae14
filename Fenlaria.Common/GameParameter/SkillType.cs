/*
 * Byte skill kinds, implicitly numbered from Normal at 0 to BackStep at 3.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum SkillType : byte
	{
		Normal = 0,
		Avoid,
		Guard,
		BackStep
	}
}
