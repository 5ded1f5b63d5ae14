/*
 * Byte element codes numbered from Nonexistent at 1 to Chariot at 11.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum ElementType : byte
	{
		Nonexistent = 1,
		Fire,
		Water,
		Wind,
		Earth,
		Thunder,
		Soldier,
		Crusher,
		Guarder,
		Shooter,
		Chariot
	}
}
