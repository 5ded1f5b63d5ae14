using System;
using Fenlaria.Common.XwMaster;
using Fenlaria.Common.XwDb;

namespace Fenlaria.Common.Fusion
{
	public class SynchroFusion
	{
		public SynchroFusion()
		{

		}

		/// <summary>
		/// シンクロボーナスの計算.
		/// </summary>
		/// <returns>シンクロボーナス後のパラメータ.</returns>
		/// <param name="baseParameter">Base parameter.</param>
		/// <param name="synchro">Synchro.</param>
		public int CalculateSynchroBonus( int baseParameter, int synchro )
		{
			// Synchro is a percent of the base, e.g. synchro 15 on 203 gives ceil(30.45) = 31;
			// dividing by 100 last keeps a whole percent whole, so synchro 7 on 100 gives 7.
			return ( int )Math.Ceiling( baseParameter * synchro / 100d );
		}

		/// <summary>
		/// パラメータの最終値を計算.
		/// </summary>
		/// <returns>パラメータの最終値.</returns>
		/// <param name="baseParameter">ベースパラメータ.</param>
		/// <param name="synchro">シンクロ数.</param>
		public int GetSynchroParameter( int baseParameter, int synchro )
		{
			// The result is the base plus the rounded-up bonus, so 203 with synchro 15 gives 234;
			// synchro 0 returns the base unchanged.
			return baseParameter + CalculateSynchroBonus( baseParameter, synchro );
		}

		
	}
}
