/*
 * Carries one lobby's id, count and capacity to and from a byte-keyed dictionary: GetPacket writes
 * them under keys 0, 1 and 2, and the dictionary constructor reads them back with the same keys.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	public class LobbyListPacketParameter
	{
		//--- Code ---
		private const byte Code_LobbyId = 0;
		/// <summary>
		/// Each key is the previous one plus one, so inserting a key here shifts every later key on
		/// both sides.
		/// </summary>
		private const byte Code_Num = Code_LobbyId + 1;
		private const byte Code_Capacity = Code_Num + 1;

		//--- Properties ---
		public int LobbyId { get; private set; }

		public int Num { get; private set; }

		public int Capacity { get; private set; }

		public LobbyListPacketParameter(int lobbyId, int num, int max)
		{
			this.LobbyId = lobbyId;
			this.Num = num;
			this.Capacity = max;
		}

		/// <summary>
		///  パケット取得
		/// </summary>
		/// <returns></returns>
		public Dictionary<byte, object> GetPacket()
		{
			Dictionary<byte, object> parameter = new Dictionary<byte, object>(){
				{Code_LobbyId, this.LobbyId}, 
				{Code_Num, this.Num}, 
				{Code_Capacity, this.Capacity}
			};

			return parameter;
		}

		/// <summary>
		/// パケット解析
		/// </summary>
		/// <param name="parameters"></param>
		public LobbyListPacketParameter(Dictionary<byte, object> parameters)
		{
			// Each value must be a boxed int. If a key is missing or holds another type, the
			// exception is swallowed and the rest stay 0. For example, without key 1, LobbyId is
			// set but Num and Capacity stay 0.
			try
			{
				this.LobbyId = (int)parameters[Code_LobbyId];
				this.Num = (int)parameters[Code_Num];
				this.Capacity = (int)parameters[Code_Capacity];
			}
			catch (Exception)
			{

			}
		}
	}
}
