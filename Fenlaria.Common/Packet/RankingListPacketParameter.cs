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
			// Keys must match the Code_ constants and the reads in the parsing constructor below.
			return new Dictionary<int, object>
				{
					{0,Rank},
					{1,Index},
					{2,Name},
					{3,Score},
					{4,PrevRank}
				};
		}
		/** Hash変換データ元パース */
		internal RankingListPacketParameter(Dictionary<int, object> parameters)
		{
			// A missing key or a wrong boxed type stops the parse there; fields not yet read keep
			// their defaults and no error is reported.
			try {
				Rank = ( int )parameters[0];
				Index = ( int )parameters[1];
				Name = ( string )parameters[2];
				Score = ( int )parameters[3];
				PrevRank = ( int )parameters[4];
			} catch (Exception) {
				return;
			}
		}
	}
}
