using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// GMコマンド要求
    /// </summary>
    public class GmCommandReq : PacketBase
    {
        /// <summary>
        /// GMコマンド要求オペコード
        /// </summary>
        public override byte Code { get { return (byte)RequestCode.GmCommand; } }


        #region Params

        /// <summary>
        /// コマンド
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Text, IsOptional = false)]
        public string Command { get; set; }


        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GmCommandReq()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public GmCommandReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }



    }
}
