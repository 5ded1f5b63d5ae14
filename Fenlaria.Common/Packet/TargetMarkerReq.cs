/*
 * Changes the target marker action of one in-field object, given by its short in-field id. The
 * action kind is sent as a byte under the Type code.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class TargetMarkerReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.TargetMarker; } }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        /// <summary>
        /// 行動変更種別
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public byte _targetMarkerActionType { get; set; }
        /// <summary>
        /// The enum property only casts that byte both ways, so an undefined byte value still casts
        /// without error.
        /// </summary>
        public TargetMarkerActionType TargetMarkerActionType { get { return (TargetMarkerActionType)_targetMarkerActionType; } set { _targetMarkerActionType = (byte)value; } }

        public TargetMarkerReq()
        {
        }

        public TargetMarkerReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }

}
