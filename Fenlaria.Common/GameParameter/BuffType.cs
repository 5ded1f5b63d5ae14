/*
 * Byte buff identifiers numbered implicitly from None at 0, so PARALYZE is 1 and DedicateHeart 23;
 * inserting a member shifts every later value.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum BuffType : byte
	{
		None,
		PARALYZE,
		PANIC,
		STAMPEDE,
		SHOCK,
		FORBIDDEN,
		STAY,
		SEAL,
		Cocytus,
		ConFuoco,
		AuraBurst,
		Burning,
		Fragile,
		MagicalOverload,
		Regeneration,
		Cringe,
		Obedience,
		Blindness,
		ABSOLUTEGUARD,
		MournClad,
		Disappear,
		Miasma,
		PinoDrop,
		DedicateHeart
	}
}
