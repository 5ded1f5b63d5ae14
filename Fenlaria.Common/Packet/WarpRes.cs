/*
 * Response under ResponseCode.Warp giving a destination position, a facing rotation and a
 * WarpType. Position and rotation are carried as Int16 and converted through Utility on every
 * access. The warp type travels as a byte behind the typed WarpType view.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class WarpRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.Warp; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.DestPos, IsOptional = false )]public Int16[] _position { get; set; }
        /// <summary>
        /// Shared buffer that each Position get returns, and that the next get overwrites.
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
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.WarpType, IsOptional = false )]public Byte _warpType { get; set; }
        public WarpType WarpType{ get{ return (WarpType)_warpType; } set{ _warpType = (Byte)value; } }

        public WarpRes() : base()
        {
            // Allocated so that setting Position has an array to write into before sending.
            _position 	= new Int16[ 3 ]; // packet用
        }
        public WarpRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
