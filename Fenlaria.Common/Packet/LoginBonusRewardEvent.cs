/*
 * Defines the event packet that delivers login bonus rewards, holding them in the packet as an
 * array of parameter dictionaries. Senders fill that array with SetLoginBonusRewardParams, and
 * receivers rebuild typed LoginBonusRewardParameter objects with GetLoginBonusRewardParams, so the
 * two methods form the conversion pair around the Parameters property.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 入手ログインボーナス通知。
    /// </summary>
    public class LoginBonusRewardEvent : PacketBase
    {
        public override byte Code { get { return (byte)EventCode.LoginBonusReward; } }

        /// <summary>
        /// ログインボーナスのパラメータ。
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        public LoginBonusRewardEvent() : base()
        {
        }

        public LoginBonusRewardEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// ログインボーナスのパラメータを格納する。
        /// </summary>
        /// <param name="list">ログインボーナスの情報。</param>
        public void SetLoginBonusRewardParams(IList<LoginBonusRewardParameter> list)
        {
            // Replaces any earlier array and keeps list order. An empty list yields a zero-length
            // array, and three parameters give three dictionaries in the same order.
            Parameters = new Dictionary<byte, object>[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                Parameters[i] = list[i].GetPacket();
            }
        }

        /// <summary>
        /// ログインボーナスのパラメータを取得する。
        /// </summary>
        /// <returns>ログインボーナスの情報配列。</returns>
        public LoginBonusRewardParameter[] GetLoginBonusRewardParams()
        {
            // When Parameters is null, callers get an empty array rather than null, so they can
            // loop over the result without a check.
            if (Parameters == null)
            {
                return new LoginBonusRewardParameter[0];
            }

            LoginBonusRewardParameter[] prms = new LoginBonusRewardParameter[Parameters.Length];
            for (int i = 0; i < Parameters.Length; i++)
            {
                prms[i] = new LoginBonusRewardParameter(Parameters[i]);
            }

            return prms;
        }
    }
}
