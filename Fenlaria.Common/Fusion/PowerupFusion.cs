/*
 * Derives a character's powered-up stats from the rank master row for a character id and rank.
 * Each stat is its base value plus a bonus of (powerupLevel - 1) percent of that base, rounded up.
 * The constructor fetches the row once, and every getter reads that row.
 */
using System;
using Fenlaria.Common.XwMaster;

namespace Fenlaria.Common.Fusion
{
	public class PowerupFusion
	{

		CharaMasterData charaMaster;
		CharaRankMasterData rankMaster;

		public PowerupFusion(int characterMasterId, int rank)
		{
			// A missing id and rank pair throws here, so AvatarParameter and PowerupSlot fail
			// during their own construction instead of later.
			if (!CharaRankMaster.Instance.TryGetMasterData(characterMasterId, rank, out rankMaster)) {
				throw new Exception("PowerupFusion> XwMaster.CharaRankMasterData not found. Id=" + characterMasterId + " Rank=" + rank);
			}
		}

		public int CalculateBonusHitPoint( int powerupLevel )
		{
			return CalculateBonus( powerupLevel, rankMaster.BaseHitPoint );
		}

		public int GetPowerupHitPoint( int powerupLevel )
		{
			return rankMaster.BaseHitPoint + CalculateBonusHitPoint( powerupLevel );
		}

		public int CalculateBonusAttack( int powerupLevel )
		{
			return CalculateBonus( powerupLevel, rankMaster.BaseAttack );
		}

		public int GetPowerupAttack( int powerupLevel )
		{
			return rankMaster.BaseAttack + CalculateBonusAttack( powerupLevel );
		}

		public int CalculateBonusExtra( int powerupLevel )
		{
			return CalculateBonus( powerupLevel, rankMaster.BaseExtra );
		}

		public int GetPowerupExtra( int powerupLevel )
		{
			return rankMaster.BaseExtra + CalculateBonusExtra( powerupLevel );
		}

		public int CalculateBonusDefense( int powerupLevel )
		{
			return CalculateBonus( powerupLevel, rankMaster.BaseDefense );
		}

		public int GetPowerupDefense( int powerupLevel )
		{
			return rankMaster.BaseDefense + CalculateBonusDefense( powerupLevel );
		}

		public int CalculateBonus( int powerupLevel, int baseParameter )
		{
			// Level 1 gives 0 percent. Level 0 or below gives a negative bonus: for example, base
			// 101 at level 0 gives ceil(-1.01) = -1.
			int bonusPercent = powerupLevel - 1;
			// Rounds up, so base 101 at level 2 gives ceil(1.01) = 2; dividing by 100 last keeps a
			// whole percent whole, so base 100 at level 8 gives 7.
			return ( int )Math.Ceiling( baseParameter * bonusPercent / 100d );
		}

		

	}
}
