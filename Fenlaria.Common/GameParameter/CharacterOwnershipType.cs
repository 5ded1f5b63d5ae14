/*
 * Byte character ownership kind: Own is 1 and Rental implicitly 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum CharacterOwnershipType : byte
	{
		Own = 1,
		Rental
	}
}
