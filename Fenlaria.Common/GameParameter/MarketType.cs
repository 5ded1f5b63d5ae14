/*
 * Byte market kind with only Unknown at 0 defined.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum MarketType : byte
	{
		Unknown = 0
	}
}
