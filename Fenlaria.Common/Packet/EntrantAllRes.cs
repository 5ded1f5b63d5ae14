/*
 * Response sent to everyone in the lobby to announce an entrant. Its only parameter is an array of
 * entrant dictionaries, tagged with the same NumOfEntrant code that EnterLobbyRes uses.
 * StoreEntrantResArray and GetEntrantResArray convert to and from EntrantRes objects and route any
 * exception to SetErrorMessage.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> ロビー内全員に入室通知を送信するレスポンス </summary>
	public class EntrantAllRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.EntrantAll; }
		}

		/// <summary> ロビー内の他のプレイヤー情報 </summary>
		//入室するプレイヤーの情報を投入する
		[PacketParameter(Code = (byte)ParameterCode.NumOfEntrant, IsOptional = false)]
		public Dictionary<byte, Object>[] Parameters
		{
			get;
			set;
		}

		public EntrantAllRes()
		{
		}

		public EntrantAllRes(Dictionary<byte, Object> parameters)
			: base(parameters)
		{

		}

		public void StoreEntrantResArray(EntrantRes[] packets)
		{
			try
			{
				Parameters = new Dictionary<byte, object>[packets.Length];
				for (int i = 0; i < packets.Length; i++)
				{
					Parameters[i] = packets[i].GetPacket();
				}
			}
			catch (Exception e)
			{
				SetErrorMessage(e.ToString());
			}
		}

		public EntrantRes[] GetEntrantResArray()
		{
			EntrantRes[] packets = null;
			try
			{
				// With a null Parameters this throws and null is returned. If an EntrantRes
				// constructor fails, the array comes back with that slot and all later slots null.
				packets = new EntrantRes[Parameters.Length];
				for (int i = 0; i < Parameters.Length; i++)
				{
					packets[i] = new EntrantRes(Parameters[i]);
				}
			}
			catch (Exception e)
			{
				SetErrorMessage(e.ToString());
			}
			
			return packets;
		}
	}
}
