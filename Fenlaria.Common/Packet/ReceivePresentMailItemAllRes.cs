/*
 * Response to collecting items from all present mails, giving how many succeeded and one
 * dictionary per received item. SetPresentMailItemParams and GetPresentMailItemParams convert
 * PresentMailItemParameter objects to and from that array without catching exceptions.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> 全てのメールからのアイテム受取のレスポンス </summary>
	public class ReceivePresentMailItemAllRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.ReceivePresentMailItemAll; }
		}

		/// <summary> 受け取り成功した件数 </summary>
		[PacketParameter(Code = ParameterKey.ReceiveCount, IsOptional = false)]
		public int ReceiveCount
		{
			get;
			set;
		}

		/// <summary> 受け取ったアイテム情報 </summary>
		[PacketParameter(Code = ParameterKey.Parameters, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters
		{
			get;
			set;
		}

		public ReceivePresentMailItemAllRes()
		{
		}

		public ReceivePresentMailItemAllRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void SetPresentMailItemParams(IList<PresentMailItemParameter> list)
		{
			Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				Parameters[i] = list[i].GetPacket();
			}
		}

		public PresentMailItemParameter[] GetPresentMailItemParams()
		{
			// Returns an empty array when no items were stored, so callers can loop without a null
			// check.
			if (Parameters == null)
			{
				return new PresentMailItemParameter[0];
			}

			PresentMailItemParameter[] arr = new PresentMailItemParameter[Parameters.Length];
			for (int i = 0; i < Parameters.Length; i++)
			{
				arr[i] = new PresentMailItemParameter(Parameters[i]);
			}
			return arr;
		}
	}
}
