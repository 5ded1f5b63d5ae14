/*
 * Byte motion codes from wait at 0 to maneuver_f_dw_sta at 31; run and three run_001 directions
 * are implicit.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum MotionState : byte
	{
		wait = 0,
		run,
		run_001_f = 2,
		/// <summary>
		/// Implicit values 3 to 5 follow run_001_f at 2 and meet guard_damage's explicit 6 with no
		/// gap.
		/// </summary>
		run_001_b,
		run_001_l,
		run_001_r,
		guard_damage = 6,
		damage_s = 7,
		damage_m = 8,
		damage_l = 9,
		down_sta = 10,
		down_sta_spin = 11,
		down_mid = 12,
		down_mid_spin = 13,
		down_end = 14,
		dead_sta = 15,
		dead_mid = 16,
		dead_end = 17,
		wake = 18,
		jump_up_sta = 19,
		jump_up_lp = 20,
		jump_dw_sta = 21,
		jump_dw_lp = 22,
		jump_end = 23,
		dizzy = 24,
		dead_self_sp = 25,
		maneuver_up_sta = 26,
		maneuver_up_lp = 27,
		maneuver_dw_sta = 28,
		maneuver_f_up_sta = 29,
		maneuver_f_up_lp = 30,
		maneuver_f_dw_sta = 31
	}
}
