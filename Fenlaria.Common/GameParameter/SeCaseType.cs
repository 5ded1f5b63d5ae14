/*
 * Byte SeCase codes, implicitly numbered: Walk is 0, Landing 1 and Down 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum SeCaseType : byte
	{
		Walk = 0,
		Landing,
		Down
	}
}
