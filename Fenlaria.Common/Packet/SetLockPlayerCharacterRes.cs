using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// プレイヤーキャラクターロックON/OFF設定Photonゲームレスポンスパケット
    /// </summary>
    public class SetLockPlayerCharacterRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.SetLockPlayerCharacter; } }

        /// <summary>
        /// 成否
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public bool Result { get; set; }

        /// <summary>
        /// プレイヤーキャラクターUUID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerCharacterUuid { get; set; }

        /// <summary>
        /// プレイヤーキャラクターロックフラグ
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Boolean, IsOptional = false)]
        public bool LockFlag { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetLockPlayerCharacterRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public SetLockPlayerCharacterRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
