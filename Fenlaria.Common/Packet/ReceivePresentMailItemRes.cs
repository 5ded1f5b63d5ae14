/*
 * Response to collecting the item from one present mail. It holds a single item dictionary,
 * although it is tagged with the Parameters key, and converts it to and from
 * PresentMailItemParameter.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> プレゼントメールからのアイテム受取のレスポンス </summary>
	public class ReceivePresentMailItemRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.ReceivePresentMailItem; }
		}

		/// <summary> 受け取ったアイテム情報 </summary>
		[PacketParameter(Code = ParameterKey.Parameters, IsOptional = false)]
		public Dictionary<byte, object> Parameter
		{
			get;
			set;
		}

		public ReceivePresentMailItemRes()
		{
		}

		public ReceivePresentMailItemRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void SetPresentMailItemParam(PresentMailItemParameter presentMailItemParam)
		{
			Parameter = presentMailItemParam.GetPacket();
		}

		public PresentMailItemParameter GetPresentMailItemParam()
		{
			// An unset Parameter gives null here, whereas the list packets return an empty array.
			if (Parameter == null)
			{
				return null;
			}
			return new PresentMailItemParameter(Parameter);
		}
	}
}
