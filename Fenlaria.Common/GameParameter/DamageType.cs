/*
 * Bit flags describing a hit, so values combine; for example, Critical|Magic is 20.
 */
using System;

namespace Fenlaria.Common.GameParameter
{
	[Flags]
	public enum DamageType
	{
		None = 0,
		Weak = 1,
		Resist = 2,
		Critical = 4,
		Guard = 8,
		Magic = 16
	}
}
