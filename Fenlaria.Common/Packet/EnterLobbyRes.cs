/*
 * Response to entering the lobby. It bundles the outcome, the entrant data, player status,
 * completed achievements, a mail box summary, character capacity and an account code. Nested
 * packets travel as dictionaries: each Store method flattens an object with GetPacket, and the
 * matching Get method rebuilds it by passing the dictionary to that type's constructor. All Store
 * and Get methods catch any exception and pass its text to SetErrorMessage, so a failed Get
 * returns null rather than throwing.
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
	/// <summary> ロビー入室のレスポンス </summary>
	public class EnterLobbyRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.EnterLobby; }
		}

		/// <summary> 入室成功Or入室失敗 </summary>
		public EnterLobbyResult EnterLobbyResult
		{
			get { return (EnterLobbyResult)_enterLobbyResult; }
			set { _enterLobbyResult = (byte)value; }
		}
		[PacketParameter(Code = ParameterKey.EnterLobbyResult, IsOptional = false)]
		public byte _enterLobbyResult
		{
			get ;
			set ;
		}

		#region ロビー入室成功時のパラメーター

		/// <summary> ロビー内の他のプレイヤー情報 </summary>
		//自分の情報は他プレイヤーの情報に自信を投入する
		[PacketParameter(Code = (byte)ParameterCode.NumOfEntrant, IsOptional = false)]
		public Dictionary<byte, Object>[] Parameters 
		{ 
			get;
			set;
		}

		/// <summary> プレイヤーステータス情報 </summary>
		[PacketParameter(Code = ParameterKey.Parameter_PlayerStatus, IsOptional = false)]
		public Dictionary<byte, Object> Parameter_PlayerStatus
		{
			get ;
			set ;
		}

		/// <summary> 達成した実績情報 </summary>
		[PacketParameter(Code = ParameterKey.Parameter_CompleteAchievement, IsOptional = false)]
		public Dictionary<byte, object> Parameter_CompleteAchievement
		{
			get ;
			set ;
		}

		/// <summary> メールボックス情報 </summary>
		[PacketParameter(Code = ParameterKey.Parameter_MailBox, IsOptional = false)]
		public Dictionary<byte, object> Parameter_MailBox
		{
			get ;
			set ;
		}

		/// <summary> 所持キャラクター数のキャパシティ </summary>
		[PacketParameter(Code = ParameterKey.Capacity, IsOptional = false)]
		public int Capacity
		{
			get ;
			set ;
		}

		#endregion

		/// <summary> 認証コード </summary>
		[PacketParameter(Code = ParameterKey.AccountCode, IsOptional = false)]
		public string AccountCode
		{
			get ;
			set ;
		}

		public EnterLobbyRes()
		{
		}

		public EnterLobbyRes(Dictionary<byte, Object> parameters)
			: base(parameters)
		{

		}

		/// <summary>
		/// Parameters is tagged with ParameterCode.NumOfEntrant cast to byte, not with a
		/// ParameterKey constant, so this entry shares its code with EntrantAllRes.
		/// </summary>
		public void StoreEntrantRes(EntrantRes packet)
		{
			try
			{
				// Wraps the single entrant in a one-element array. A null packet throws on
				// GetPacket after the array is assigned, which leaves Parameters as a one-slot
				// array holding null.
				Parameters = new Dictionary<byte, object>[1];
				Parameters[0] = packet.GetPacket();
			}
			catch (Exception e)
			{
				SetErrorMessage(e.ToString());
			}
		}

		public EntrantRes GetEntrantRes()
		{
			EntrantRes packet = null;
			try
			{
				// Reads only the first element. An empty or null Parameters throws here; the
				// exception is caught and packet stays null.
				packet = new EntrantRes(Parameters[0]);
			}
			catch (Exception e)
			{
				SetErrorMessage(e.ToString());
			}
			return packet;
		}

		public void StoreCompleteAchievementEvent(CompleteAchievementEvent ev)
		{
			try
			{
				Parameter_CompleteAchievement = ev.GetPacket();
			}
			catch (Exception e)
			{
				SetErrorMessage(e.ToString());
			}
		}

		public CompleteAchievementEvent GetCompleteAchievementEvent()
		{
			try
			{
				// Returns from inside the try block, so the trailing return null is reached only
				// when construction throws.
				return new CompleteAchievementEvent(Parameter_CompleteAchievement);
			}
			catch (Exception e)
			{
				SetErrorMessage(e.ToString());
			}
			return null;
		}

		public void StoreMailBoxRes(MailBoxRes res)
		{
			try
			{
				Parameter_MailBox = res.GetPacket();
			}
			catch (Exception e)
			{
				SetErrorMessage(e.ToString());
			}
		}

		/// <summary>
		/// Rebuilds the nested MailBoxRes, whose GetMailBoxParams then yields the box entries. A
		/// failure is logged and gives null.
		/// </summary>
		public MailBoxRes GetMailBoxRes()
		{
			try
			{
				return new MailBoxRes(Parameter_MailBox);
			}
			catch (Exception e)
			{
				SetErrorMessage(e.ToString());
			}
			return null;
		}

		public void StorePlayerStatusPacketParameter(PlayerStatusPacketParameter parameter)
		{
			try
			{
				Parameter_PlayerStatus = parameter.GetPacket();
			}
			catch (Exception e)
			{
				SetErrorMessage(e.ToString());
			}
		}

		public PlayerStatusPacketParameter GetPlayerStatusPacketParameter()
		{
			PlayerStatusPacketParameter parameter = null;
			try
			{
				// Keeps the result in a local initialised to null, so a failed construction
				// returns null, the same outcome the achievement and mail box getters reach by
				// returning early.
				parameter = new PlayerStatusPacketParameter(Parameter_PlayerStatus);
			}
			catch (Exception e)
			{
				SetErrorMessage(e.ToString());
			}

			return parameter;
		}
	}
}
