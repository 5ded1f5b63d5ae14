/*
 * Carries one ranking row (rank, index, name, score and previous rank) and converts it to and from
 * an int-keyed dictionary whose keys are the byte constants 0 to 4.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	public class RankingListPacketParameter
	{
		private const byte Code_Rank = 0;
		private const byte Code_Index = 1;
		private const byte Code_Name = 2;
		private const byte Code_Score = 3;
		private const byte Code_PrevRank = 4;
		public int Rank { get; private set; }
		public int Index { get; private set; }
		public string Name { get; private set; }
		public int Score { get; private set; }
		public int PrevRank { get; private set; }
		public RankingListPacketParameter(int rank,
									int index,
									string name,
									int score,
									int prevRank)
		{
			this.Rank = rank;
			this.Index = index;
			this.Name = name;
			this.Score = score;
			this.PrevRank = prevRank;
		}

		/** パケット情報Hash変換 */
		internal Dictionary<int, object> GetPacket()
		{
			// The byte constants widen to int keys, so this dictionary is keyed by int, unlike the
			// byte keys of PlayerStatusPacketParameter.
			return new Dictionary<int, object>
				{
					{Code_Rank,Rank},
					{Code_Index,Index},
					{Code_Name,Name},
					{Code_Score,Score},
					{Code_PrevRank,PrevRank}
				};
		}
		/** Hash変換データ元パース */
		internal RankingListPacketParameter(Dictionary<int, object> parameters)
		{
			try {
				Rank = ( int )parameters[Code_Rank];
				Index = ( int )parameters[Code_Index];
				Name = ( string )parameters[Code_Name];
				Score = ( int )parameters[Code_Score];
				PrevRank = ( int )parameters[Code_PrevRank];
			} catch (Exception) {
				// A wrong-typed or missing entry stops parsing, and the fields after it stay 0 or
				// null.
				return;
			}
		}
	}
}
