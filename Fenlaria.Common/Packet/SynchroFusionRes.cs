/*
 * Response to a synchro fusion, carrying a powerup outcome, money, price, add-on charge and the
 * resulting player character as a nested dictionary. The outcome is a byte exposed through a typed
 * PowerupResult property. StoreParam and GetParam convert the character to and from
 * PlayerCharacterPacketParameter without catching exceptions. The four Synchro stat properties are
 * marked obsolete and carry no packet tag.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> シンクロ合体のレスポンス </summary>
	public class SynchroFusionRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.SynchroFusion; }
		}

		/// <summary> パワーアップ成功Or失敗 </summary>
		public PowerupResult PowerupResult
		{
			get { return (PowerupResult)_powerupResult; }
			set { _powerupResult = (byte)value; }
		}
		/// <summary>
		/// The tagged byte behind PowerupResult; only this byte is sent.
		/// </summary>
		[PacketParameter(Code = ParameterKey.PowerupResult, IsOptional = false)]
		public byte _powerupResult
		{
			get ;
			set ;
		}

		#region パワーアップ合体成功時のパラメーター

		/// <summary> 	所持金 </summary>
		[PacketParameter(Code = ParameterKey.Money, IsOptional = false)]
		public int Money {get;set;}

		/// <summary> 合体料金 </summary>
		[PacketParameter(Code = ParameterKey.Price, IsOptional = false)]
		public int Price {get;set;}

		/// <summary> 追加料金 </summary>
		[PacketParameter(Code = ParameterKey.AddOnCharge, IsOptional = false)]
		public int AddOnCharge {get;set;}

		/// <summary> シンクロ合体で増加したHP量 </summary>
		[System.Obsolete] public int SynchroHitPoint{get;set;}

		/// <summary> シンクロ合体で増加した攻撃量 </summary>
		[System.Obsolete] public int SynchroAttack{get;set;}

		/// <summary> シンクロ合体で増加した特殊攻撃量 </summary>
		[System.Obsolete] public int SynchroExtra {get;set;}

		/// <summary> シンクロ合体で増加した防御量 </summary>
		[System.Obsolete] public int SynchroDefense{get;set;}

		/// <summary> プレイヤーのキャラクター情報 </summary>
		[PacketParameter(Code = ParameterKey.Parameter, IsOptional = false)]
		public Dictionary<byte, object> Parameter
		{
			get ;
			set ;
		}
		#endregion

		public SynchroFusionRes()
		{
		}

		public SynchroFusionRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void StoreParam(PlayerCharacterPacketParameter playerCharacterParam)
		{
			Parameter = playerCharacterParam.GetPacket();
		}
		public PlayerCharacterPacketParameter GetParam()
		{
			// There is no null check here: an unset Parameter goes straight to the
			// PlayerCharacterPacketParameter constructor. ReceivePresentMailItemRes, by contrast,
			// returns null first.
			return new PlayerCharacterPacketParameter(Parameter);
		}
	}
}
