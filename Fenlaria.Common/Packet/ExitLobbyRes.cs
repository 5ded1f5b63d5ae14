/*
 * Response to leaving the lobby. It carries no parameters, so its ExitLobby response code is the
 * whole message.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> ロビー退室のレスポンス </summary>
	public class ExitLobbyRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.ExitLobby; }
		}

		public ExitLobbyRes()
		{
		}

		public ExitLobbyRes(Dictionary<byte, Object> parameters)
			: base(parameters)
		{

		}
	}
}
