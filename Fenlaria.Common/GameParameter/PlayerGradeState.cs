/*
 * Byte grade progress states, implicitly numbered from Normal at 0 to GradeDown at 7.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum PlayerGradeState : byte
	{
		Normal,
		Occur,
		Ongoing,
		Up,
		Down,
		Fail,
		GradeUp,
		GradeDown
	}
}
