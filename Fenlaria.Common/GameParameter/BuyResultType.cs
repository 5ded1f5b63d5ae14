/*
 * Byte purchase result codes; Success is 1, so 0 is not a defined result.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum BuyResultType : byte
	{
		Success = 1,
		Failure = 2,
		NotMoney = 3,
		NotStockItemEmpty = 4
	}
}
