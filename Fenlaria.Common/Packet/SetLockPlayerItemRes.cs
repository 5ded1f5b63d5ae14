using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// アイテムロックON/OFF設定Photonゲームレスポンスパケット
    /// </summary>
    public class SetLockPlayerItemRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.SetLockPlayerItem; } }

        /// <summary>
        /// 成否
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public bool Result { get; set; }

        /// <summary>
        /// アイテムマスタID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int ItemMasterId { get; set; }

        /// <summary>
        /// アイテムロックフラグ
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Boolean, IsOptional = false)]
        public bool LockFlag { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetLockPlayerItemRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public SetLockPlayerItemRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
