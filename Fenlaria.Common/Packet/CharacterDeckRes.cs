/*
 * Response to a character deck update, carrying the deck ID, name, capacity, selected slot and the
 * deck's characters. Characters travel as an array of dictionaries:
 * StoreOwnCharacterPacketParameterArray builds it from PlayerCharacterPacketParameter objects, and
 * GetOwnCharacterPacketParameterArray turns it back. Both methods catch any exception and pass its
 * text to SetErrorMessage instead of throwing.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> キャラクターデッキ更新のレスポンス </summary>
	public class CharacterDeckRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.CharacterDeck; }
		}

		#region キャラクターデッキ更新成功時のパラメーター

		/// <summary> キャラクターデッキID </summary>
		[PacketParameter(Code = ParameterKey.DeckId, IsOptional = false)]
		public int DeckId
		{
			get;
			set;
		}

		/// <summary> デッキ名 </summary>
		[PacketParameter(Code = ParameterKey.Name, IsOptional = false)]
		public string Name
		{
			get;
			set;
		}

		/// <summary> キャパ </summary>
		[PacketParameter(Code = ParameterKey.Capacity, IsOptional = false)]
		public int Capacity
		{
			get;
			set;
		}

		/// <summary> 現在選択しているスロット番号 </summary>
		[PacketParameter(Code = ParameterKey.CurrentSlotIndex, IsOptional = false)]
		public int CurrentSlotIndex
		{
			get;
			set;
		}

		/// <summary> キャラクターデータ </summary>
		[PacketParameter(Code = ParameterKey.Parameters, IsOptional = false)]
		public Dictionary<byte, Object>[] Parameters
		{
			get;
			set;
		}

		#endregion

		public CharacterDeckRes()
		{
		}

		public CharacterDeckRes(Dictionary<byte, Object> parameters)
			: base(parameters)
		{
		}

		public void StoreOwnCharacterPacketParameterArray(PlayerCharacterPacketParameter[] packets)
		{
			try
			{
				// With a null array, reading Length throws before the assignment, so Parameters
				// keeps its old value. If GetPacket throws at element i, Parameters already holds
				// the new array with slots i onward left null.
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

		public PlayerCharacterPacketParameter[] GetOwnCharacterPacketParameterArray()
		{
			PlayerCharacterPacketParameter[] packets = null;
			try
			{
				// A null Parameters makes the Length read throw, so the method returns null. A
				// failing element leaves a partly filled array: a throw at index 2 of 5 returns
				// slots 0 and 1 set and slots 2 to 4 null.
				packets = new PlayerCharacterPacketParameter[Parameters.Length];
				for (int i = 0; i < Parameters.Length; i++)
				{
					packets[i] = new PlayerCharacterPacketParameter(Parameters[i]);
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
