/*
 * Carries the login bonus entries as an array of byte-keyed dictionaries under the Collection
 * code. SetLoginBonusParams converts each LoginBonusParameter with GetPacket in list order.
 * GetLoginBonusParams rebuilds one new LoginBonusParameter per dictionary, in the same order.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class LoginBonusRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.LoginBonus; } }

        /// <summary>
        /// ログインボーナス情報
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        public LoginBonusRes()
        {
        }

        public LoginBonusRes(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        public void SetLoginBonusParams(IList<LoginBonusParameter> list)
        {
            // Replaces any earlier array. A null list throws when Count is read.
            Parameters = new Dictionary<byte, object>[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                Parameters[i] = list[i].GetPacket();
            }
        }

        public LoginBonusParameter[] GetLoginBonusParams()
        {
            // An unset collection yields an empty array, never null.
            if (Parameters == null)
            {
                return new LoginBonusParameter[0];
            }

            LoginBonusParameter[] param = new LoginBonusParameter[Parameters.Length];
            for (int j = 0; j < Parameters.Length; j++)
            {
                param[j] = new LoginBonusParameter(Parameters[j]);
            }
            return param;
        }
    }
}
