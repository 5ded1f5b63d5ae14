/*
 * Int operation return codes; Ok is 0, and failures sit at 1, 51 to 54, and 100 to 101.
 */
namespace Fenlaria.Common
{
	public enum ReturnCode
	{
		Ok = 0,
		Fatal = 1,
		ParameterOutOfRange = 51,
		OperationNotSupported = 52,
		InvalidOperationParameter = 53,
		InvalidOperation = 54,
		NotFound = 100,
		CannotEnter = 101
	}
}
