/*
 * Carries the buff state of one in-field object: its field id, two arrays of active buffs (regular
 * and special), a movement speed and a cooldown speed. Both arrays hold the same
 * BuffPacketParameter type and use matching set/get pairs. SetBuffParams and SetSpBuffParams
 * flatten each entry into a byte-keyed dictionary with GetPacket. GetBuffPackets and
 * GetSpBuffPackets wrap each dictionary back into a new BuffPacketParameter. The two lists are
 * kept apart only by the parameter code that holds each one.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// バフ情報応答
    /// </summary>
    public class BuffRes : PacketBase
    {

        /// <summary>
        /// バフ情報応答オペコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.Buff; } }

        #region Params

        /// <summary>
        /// 所属フィールドID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        /// <summary>
        /// バフ情報（有効なバフのみ配列に格納される）
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.BuffParameterType, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters_Buff { get; set; }

        /// <summary>
        /// 特殊バフ情報（有効な特殊バフのみ配列に格納される）
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.SpecialBuffParameterType, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters_SpBuff { get; set; }

        /// <summary>
        /// 移動速度
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Speed, IsOptional = false)]
        public float Speed { get; set; }


        /// <summary>
        /// クールタイム速度
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.CoolTime, IsOptional = false)]
        public float CoolTime { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BuffRes()
        {
            // Only the parameterless constructor sets these starting values, 0 for speed and 1 for
            // cooldown speed. The dictionary constructor leaves both to whatever base(parameters)
            // assigns.
            Speed = 0.0f;
            CoolTime = 1.0f;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public BuffRes(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// バフ情報設定
        /// </summary>
        /// <param name="buffParams">バフ情報</param>
        public void SetBuffParams(IList<BuffPacketParameter> buffParams)
        {
            // Each call rebuilds the array from scratch, so an earlier list is replaced rather
            // than appended to. An empty list sends an empty array.
            Parameters_Buff = new Dictionary<byte, object>[buffParams.Count];
            for (int i = 0; i < buffParams.Count; i++)
            {
                Parameters_Buff[i] = buffParams[i].GetPacket();
            }
        }

        /// <summary>
        /// バフ情報取得
        /// </summary>
        /// <returns>バフ情報</returns>
        public BuffPacketParameter[] GetBuffPackets()
        {
            // A null array, as when no list was ever set, gives an empty result instead of null.
            if (Parameters_Buff == null)
            {
                return new BuffPacketParameter[0];
            }

            BuffPacketParameter[] buffParams = new BuffPacketParameter[Parameters_Buff.Length];
            for (int i = 0; i < Parameters_Buff.Length; i++)
            {
                // Each element gets its own new wrapper, and nothing is cached, so repeated calls
                // build new objects.
                buffParams[i] = new BuffPacketParameter(Parameters_Buff[i]);
            }
            return buffParams;
        }

        /// <summary>
        /// 特殊バフ情報設定
        /// </summary>
        /// <param name="spBuffParams">特殊バフ情報</param>
        public void SetSpBuffParams(IList<BuffPacketParameter> spBuffParams)
        {
            // Uses the same flattening as SetBuffParams but stores the result under the
            // special-buff parameter code, so the two lists never mix.
            Parameters_SpBuff = new Dictionary<byte, object>[spBuffParams.Count];
            for (int i = 0; i < spBuffParams.Count; i++)
            {
                Parameters_SpBuff[i] = spBuffParams[i].GetPacket();
            }
        }

        /// <summary>
        /// 特殊バフ情報取得
        /// </summary>
        /// <returns>特殊バフ情報</returns>
        public BuffPacketParameter[] GetSpBuffPackets()
        {
            // Mirrors GetBuffPackets for the special-buff array, including the empty result when
            // the array is null.
            if (Parameters_SpBuff == null)
            {
                return new BuffPacketParameter[0];
            }

            BuffPacketParameter[] buffParams = new BuffPacketParameter[Parameters_SpBuff.Length];
            for (int i = 0; i < Parameters_SpBuff.Length; i++)
            {
                buffParams[i] = new BuffPacketParameter(Parameters_SpBuff[i]);
            }
            return buffParams;
        }


    }

}
