/*
 * Byte rarity grades with explicit values, from None at 0 through LegendRare at 5.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum RarityType : byte
	{
		None = 0,
		Normal = 1,
		Rare = 2,
		SuperRare = 3,
		UltraRare = 4,
		LegendRare = 5
	}
}
