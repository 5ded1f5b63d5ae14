/*
 * Int-backed effect codes numbered implicitly from None at 0 to Down at 8.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum EffectType
	{
		None = 0,
		SuperArmor,
		Guard,
		FalterMicro,
		FalterSmall,
		FalterMedium,
		FalterLarge,
		Dizzy,
		Down
	}
}
