/*
 * Models a character whose stats combine its own boosted base values with bonuses from other
 * characters placed in its slots. The constructor fixes the four base stats from the powerup and
 * synchro bonuses. SetSlot then takes a rank-dependent percent of each listed character's base
 * stats and stores the sums. The HitPoint through Defense properties add those sums on top of the
 * base. Until SetSlot runs, the slot bonuses are zero and each stat equals its base.
 */
using System;
using System.Collections.Generic;

using Fenlaria.Common.XwMaster;
using Fenlaria.Common.XwDb;

namespace Fenlaria.Common.Fusion
{
	public class PowerupSlot : IPlayerCharacter
	{
		/// <summary>
		/// Base values already include the powerup and synchro bonuses but no battle-level scaling.
		/// </summary>
		public int BaseHitPoint { get; private set; }
		public int BaseAttack { get; private set; }
		public int BaseExtra { get; private set; }
		public int BaseDefense { get; private set; }
		public int Rank { get; private set; }
		int slotBonusHitPoint;
		int slotBonusAttack;
		int slotBonusExtra;
		int slotBonusDefense;
		public int SlotBonusHitPoint { get { return slotBonusHitPoint; } }
		public int SlotBonusAttack { get { return slotBonusAttack; } }
		public int SlotBonusExtra { get { return slotBonusExtra; } }
		public int SlotBonusDefense { get { return slotBonusDefense; } }

		public int HitPoint
		{
			get { return CalculateSlotParameter( BaseHitPoint, slotBonusHitPoint ); }
		}

		public int Attack
		{
			get { return CalculateSlotParameter( BaseAttack, slotBonusAttack ); }
		}
		public int Extra
		{
			get { return CalculateSlotParameter( BaseExtra, slotBonusExtra ); }
		}

		public int Defense
		{
			get { return CalculateSlotParameter( BaseDefense, slotBonusDefense ); }
		}

		public PowerupSlot( int characterMasterId, int rank, int powerupLevel, int synchroHp, int synchroAttack, int synchroExtra, int synchroDefense )
		{
			PowerupFusion powerup = new PowerupFusion( characterMasterId, rank );
			SynchroFusion synchro = new SynchroFusion( );
			this.Rank = rank;
			this.BaseHitPoint = synchro.GetSynchroParameter( powerup.GetPowerupHitPoint( powerupLevel ), synchroHp );
			this.BaseAttack = synchro.GetSynchroParameter( powerup.GetPowerupAttack( powerupLevel ), synchroAttack );
			this.BaseExtra = synchro.GetSynchroParameter( powerup.GetPowerupExtra( powerupLevel ), synchroExtra );
			this.BaseDefense = synchro.GetSynchroParameter( powerup.GetPowerupDefense( powerupLevel ), synchroDefense );
		}

		/// <summary>
		/// Rounds up per character and per stat before summing, so two characters of base 101 at
		/// rate 1 give 2 + 2 = 4, not ceil(2.02) = 3. A character whose rank has no rate row adds
		/// nothing, and an empty list yields all zeros.
		/// </summary>
		public static void CalaculateSlotBonus( List<IPlayerCharacter> list, out int bonusHp, out int bonusAttack, out int bonusExtra, out int bonusDefense )
		{
			bonusHp = 0;
			bonusAttack = 0;
			bonusExtra = 0;
			bonusDefense = 0;
			foreach ( IPlayerCharacter charaPara in list ) {
				CharaSlotPowerupRateMasterData master;
				if ( CharaSlotPowerupRateMaster.Instance.TryGetMasterDataByRank( charaPara.Rank, out master ) ) {
					bonusHp += CalculateSlotBonusByRate( master.PowerupRate, charaPara.BaseHitPoint );
					bonusAttack += CalculateSlotBonusByRate( master.PowerupRate, charaPara.BaseAttack );
					bonusExtra += CalculateSlotBonusByRate( master.PowerupRate, charaPara.BaseExtra );
					bonusDefense += CalculateSlotBonusByRate( master.PowerupRate, charaPara.BaseDefense );
				}
			}
		}

		public void SetSlot( List<IPlayerCharacter> list )
		{
			// Overwrites the previous slot bonuses instead of adding to them, because the out
			// parameters restart at zero.
			CalaculateSlotBonus( list, out slotBonusHitPoint, out slotBonusAttack, out slotBonusExtra, out slotBonusDefense );
		}

		public static int CalculateSlotBonus( int slotCharacterRank, int slotCharacterBaseParameter )
		{
			CharaSlotPowerupRateMasterData rateMasterData;
			if ( CharaSlotPowerupRateMaster.Instance.TryGetMasterDataByRank( slotCharacterRank, out rateMasterData ) ) {
				return CalculateSlotBonusByRate( rateMasterData.PowerupRate, slotCharacterBaseParameter );
			}
			// A rank with no rate row gives a bonus of 0 instead of failing.
			return 0;
		}

		public static int CalculateSlotBonusByRate( float powerupRatePercent, int slotCharacterBaseParameter )
		{
			// The rate is a float percent: for example, 5.5 on base 301 gives ceil(16.555) = 17.
			return ( int )Math.Ceiling( slotCharacterBaseParameter * powerupRatePercent / 100d );
		}

		public static int CalculateSlotParameter( int baseCharacterParameter, int totalSlotBonus )
		{
			return baseCharacterParameter + totalSlotBonus;
		}

	}
}
