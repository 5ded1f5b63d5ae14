/*
 * Byte results for receiving a present mail item; Expiration is implicitly 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum ReceivePresentMailItemResult : byte
	{
		Success = 0,
		Fail,
		Expiration
	}
}
