/*
 * Event under EventCode.SkillCastMarker announcing a skill cast marker for an in-field object,
 * with a marker id, a position and a rotation. Position and rotation travel as Int16 values, and
 * the float properties convert them through Utility on every get and set.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SkillCastMarkerEvent : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)EventCode.SkillCastMarker; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.InFieldId, IsOptional = false )]public Int16 InFieldId { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Id, IsOptional = false )]public Int32 SkillCastMarkerId { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.StartPos, IsOptional = false )]public Int16[] _position { get; set; }
        /// <summary>
        /// Reused buffer: each Position get overwrites and returns this same array, so a caller
        /// that keeps the reference will see the values from later reads.
        /// </summary>
        private float[] floatPosition = new float[ 3 ];
        public float[] Position{
            get {
                Utility.SetShortToDeployFloat(floatPosition, _position);
                return floatPosition;
            }
            set {
                Utility.SetFloatToRoundShort(_position, value);
            }
        }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Direction, IsOptional = false )]public Int16 _rotation { get; set; }
        public float Rotation{
            get {
                return Utility.ToDeployFloat(_rotation);
            }
            set {
                _rotation = Utility.ToRoundShort(value);
            }
        }

        public SkillCastMarkerEvent() : base()
        {
            // Gives the Position setter an array to fill; without it the setter would pass null to
            // Utility.
            _position 	= new Int16[ 3 ]; // packet用
        }
        public SkillCastMarkerEvent( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
