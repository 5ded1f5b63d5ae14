/*
 * Login response: a login result kept as a byte and viewed as a LoginResult enum, plus a required
 * account code string.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class LoginRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.Login; } }


        [PacketParameter(Code = ParameterKey.Result, IsOptional = false)]
        public byte _loginResult { get; set; }

        /// <summary>
        /// Casts both ways with no range check, so a received byte outside the defined values reads
        /// back as an undefined LoginResult. EnterFieldRes sends a Boolean under the same Result
        /// key.
        /// </summary>
        public GameParameter.LoginResult LoginResult
        {
            get { return (GameParameter.LoginResult)_loginResult; }
            set { _loginResult = (byte)value; }
        }


        [PacketParameter(Code = ParameterKey.AccountCode, IsOptional = false)]
        public string AccountCode { get; set; }


        public LoginRes() { }
        public LoginRes(Dictionary<byte, object> parameters) : base(parameters) { }
    } 
}
