/*
 * Response to player creation, carrying the outcome and the new player's ID. The outcome is a byte
 * under the CreatePlayerResult key, exposed through a typed CreatePlayerResult enum property that
 * casts on each get and set.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> プレイヤー作成のレスポンス </summary>
	public class CreatePlayerRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.CreatePlayer; }
		}

		#region パラメーター

		/// <summary> プレイヤー作成成功 </summary>
		public CreatePlayerResult CreatePlayerResult
		{
			get { return (CreatePlayerResult)_createPlayerResult; }
			set { _createPlayerResult = (byte)value; }
		}
		/// <summary>
		/// Only this byte carries the tag, so the enum property is a view over it, not a separate
		/// value.
		/// </summary>
		[PacketParameter(Code = ParameterKey.CreatePlayerResult, IsOptional = false)]
		public byte _createPlayerResult
		{
			get ;
			set ;
		}


		/// <summary> プレイヤーID </summary>
		[PacketParameter(Code = ParameterKey.Id, IsOptional = false)]
		public long Id
		{
			get ;
			set ;
		}

		#endregion

		public CreatePlayerRes()
		{
			
		}

		public CreatePlayerRes(Dictionary<byte, Object> parameters)
			: base(parameters)
		{

		}
	}
}
