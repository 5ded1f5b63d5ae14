using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// ログアウトレスポンスパケット
    /// </summary>
    public class LogoutRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.Logout; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogoutRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public LogoutRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
