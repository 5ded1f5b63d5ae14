/*
 * Mail box summary response whose single parameter is an array of MailBoxParameter dictionaries.
 * SetMailBoxParams fills it through GetPacket, and GetMailBoxParams rebuilds the objects,
 * returning an empty array when nothing was set. Neither method catches exceptions. EnterLobbyRes
 * nests this packet as its mail box entry.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> メールボックス情報のレスポンス </summary>
	public class MailBoxRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.MailBox; }
		}

		/// <summary> プレゼント数や、プレゼントを持ったメールの数等 </summary>
		[PacketParameter(Code = ParameterKey.Parameters, IsOptional = false)]
		public Dictionary<byte, object>[] Parameters
		{
			get;
			set;
		}

		public MailBoxRes()
		{
		}

		public MailBoxRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		public void SetMailBoxParams(IList<MailBoxParameter> list)
		{
			// A null list throws here, before Parameters changes.
			Parameters = new Dictionary<byte, object>[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				Parameters[i] = list[i].GetPacket();
			}
		}

		public MailBoxParameter[] GetMailBoxParams()
		{
			if (Parameters == null)
			{
				return new MailBoxParameter[0];
			}

			MailBoxParameter[] arr = new MailBoxParameter[Parameters.Length];
			for (int i = 0; i < Parameters.Length; i++)
			{
				arr[i] = new MailBoxParameter(Parameters[i]);
			}
			return arr;
		}
	}
}
