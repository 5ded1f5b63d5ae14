/*
 * Carries a server's id, name and status, and converts them to and from an int-keyed dictionary,
 * storing the status as its byte value.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	using Common.GameParameter;

	public class ServerStatusPacketParameter
	{
		private const byte Code_Id = 0;
		private const byte Code_Index = 1;
		private const byte Code_Name = 2;
		private const byte Code_Status = 3;
		private const byte Code_PrevRank = 4;
		public int ID { get; private set; }
		public string Name { get; private set; }
		/// <summary>
		/// The raw byte is the value that gets sent; Status is an enum view that casts to and from
		/// it.
		/// </summary>
		public byte _status { get; private set; }
		public ServerStatus Status
		{
			get
			{
				return (ServerStatus) this._status;
			}
			private set
			{
				this._status = (byte) value;
			}
		}
		public ServerStatusPacketParameter(int id,
									string name,
									ServerStatus status)
		{
			this.ID = id;
			this.Name = name;
			this.Status = status;
		}

		/** パケット情報Hash変換 */
		internal Dictionary<int, object> GetPacket()
		{
			return new Dictionary<int, object>
				{
					{Code_Id,ID},
					{Code_Name,Name},
					{Code_Status,_status}
				};
		}
		/** Hash変換データ元パース */
		internal ServerStatusPacketParameter(Dictionary<int, object> parameters)
		{
			try {
				ID = ( int )parameters[Code_Id];
				Name = ( string )parameters[Code_Name];
				// The stored value must be a boxed byte. A boxed ServerStatus or int throws here
				// and leaves _status at 0.
				_status = ( byte )parameters[Code_Status];
			} catch (Exception) {
				return;
			}
		}
	}
}
