/*
 * Computes an avatar's four battle stats: hit point, attack, extra and defense. Each stat starts
 * from the rank's base value plus its powerup-level bonus, taken from PowerupFusion. It then gains
 * the SynchroFusion percent bonus and is scaled, rounding up, by the ParameterOffset percent of
 * the current battle-level master row. Last, a flat slot bonus given at construction is added.
 * After construction only the battle level can change, through SetBattleLevel; every other input
 * stays fixed.
 */
using System;

using Fenlaria.Common.XwMaster;
using Fenlaria.Common.XwDb;

namespace Fenlaria.Common.Fusion
{
	public class AvatarParameter
	{
		private PowerupFusion powerup;
		private SynchroFusion synchro;
		private BattleLevelMasterData battleLevelMaster;

		private int synchroHitPoint;
		private int synchroAttack;
		private int synchroExtra;
		private int synchroDefense;
		
		private int slotHitPoint;
		private int slotAttack;
		private int slotExtra;
		private int slotDefense;

		public int BattleLevel
		{
			get { return battleLevelMaster.BattleLevel; }
		}
		/// <summary>
		/// Defaults to 1, which gives no powerup bonus, but the constructor always overwrites it
		/// with its argument.
		/// </summary>
		int powerupLevel = 1;

		public AvatarParameter( int characterMasterId, int rank, int powerupLevel,
									int synchroHitPoint, int synchroAttack, int synchroExtra, int synchroDefense,
									int slotHitPoint, int slotAttack, int slotExtra, int slotDefense
		)
		{
			this.powerup = new PowerupFusion( characterMasterId, rank );
			this.synchro = new SynchroFusion();
			this.powerupLevel = powerupLevel;
			this.synchroHitPoint = synchroHitPoint;
			this.synchroAttack = synchroAttack;
			this.synchroExtra = synchroExtra;
			this.synchroDefense = synchroDefense;
			this.slotHitPoint = slotHitPoint;
			this.slotAttack = slotAttack;
			this.slotExtra = slotExtra;
			this.slotDefense = slotDefense;
			// Loads the level-1 master row here so the stat methods and BattleLevel have a row to
			// read before any other SetBattleLevel call.
			SetBattleLevel( 1 );
		}

		public void SetBattleLevel( int battleLevel )
		{
			// Replaces the row that BattleLevel and every Base* method read, so the stats change
			// without rebuilding the object.
			BattleLevelMaster.Instance.TryGetMasterDataByBattleLevel( battleLevel, out battleLevelMaster );
		}

		/// <summary>
		/// 合成後のHitPoint
		/// </summary>
		public int BaseHitPoint()
		{
			int synthesis = synchro.GetSynchroParameter( powerup.GetPowerupHitPoint( powerupLevel ), synchroHitPoint );
			// ParameterOffset is a percent, divided out last so that a whole result stays whole:
			// 120 on a base of 101 gives ceil(121.2) = 122, on 380 exactly 456.
			double balance = battleLevelMaster.ParameterOffset;
			return ( int )Math.Ceiling( synthesis * balance / 100d );
		}

		public int HitPoint()
		{
			// The slot bonus is added after the battle-level scaling, so it is never scaled: base
			// 300 at offset 120 plus slot 30 gives 360 + 30 = 390.
			return BaseHitPoint() + slotHitPoint;
		}

		public int BaseAttack()
		{
			int synthesis = synchro.GetSynchroParameter( powerup.GetPowerupAttack( powerupLevel ), synchroAttack );
			double balance = battleLevelMaster.ParameterOffset;
			return ( int )Math.Ceiling( synthesis * balance / 100d );
		}

		public int Attack()
		{
			return BaseAttack() + slotAttack;
		}

		public int BaseExtra()
		{
			int synthesis = synchro.GetSynchroParameter( powerup.GetPowerupExtra( powerupLevel ), synchroExtra );
			double balance = battleLevelMaster.ParameterOffset;
			return ( int )Math.Ceiling( synthesis * balance / 100d );
		}

		public int Extra()
		{
			return BaseExtra() + slotExtra;
		}

		public int BaseDefense()
		{
			int synthesis = synchro.GetSynchroParameter( powerup.GetPowerupDefense( powerupLevel ), synchroDefense );
			double balance = battleLevelMaster.ParameterOffset;
			return ( int )Math.Ceiling( synthesis * balance / 100d );
		}

		public int Defense()
		{
			return BaseDefense() + slotDefense;
		}
	
	}
}
