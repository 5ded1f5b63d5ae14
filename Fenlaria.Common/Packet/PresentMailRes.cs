/*
 * Response to a present mail list request, with Start and Count for the page and one dictionary
 * per mail in Parameters. It uses MailParameter for its entries, the same conversion AdminMailRes
 * performs, and differs only in its response code.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> プレゼントメール一覧取得のレスポンス </summary>
	public class PresentMailRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.PresentMail; }
		}

		/// <summary> 開始位置 </summary>
		[PacketParameter(Code = ParameterKey.Start, IsOptional = false)]
		public int Start
		{
			get;
			set;
		}

		/// <summary> 要素数 </summary>
		[PacketParameter(Code = ParameterKey.Count, IsOptional = false)]
		public int Count
		{
			get;
			set;
		}

		/// <summary> プレゼントメール一覧 </summary>
		[PacketParameter(Code = ParameterKey.Parameters, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters
		{
			get;
			set;
		}

		public PresentMailRes()
		{
		}

		public PresentMailRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void SetMailParams(IList<MailParameter> list)
		{
			// Sized from the list, so two mails give a two-slot array in list order. An exception
			// from any GetPacket call propagates, with Parameters already replaced.
			Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				Parameters[i] = list[i].GetPacket();
			}
		}

		public MailParameter[] GetMailParams()
		{
			if (Parameters == null)
			{
				return new MailParameter[0];
			}

			MailParameter[] arr = new MailParameter[Parameters.Length];
			for (int i = 0; i < Parameters.Length; i++)
			{
				arr[i] = new MailParameter(Parameters[i]);
			}
			return arr;
		}
	}
}
