/*
 * Response to entering a field: a required result flag and field id, plus an optional one-element
 * array holding a packed EntrantRes. StoreEntrantRes packs an EntrantRes into that array and
 * GetEntrantRes unpacks the first slot. Both record exceptions through SetErrorMessage instead of
 * throwing.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class EnterFieldRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.EnterField; } }


        [PacketParameter(Code = ParameterKey.Result, IsOptional = false)]
        public Boolean Result { get; set; }


        [PacketParameter(Code = (byte)ParameterCode.FieldId, IsOptional = false)]
        public Int32 BattleFieldId { get; set; }
        
        
        [PacketParameter(Code = (byte)ParameterCode.NumOfEntrant, IsOptional = true)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        [PacketParameter(Code = ParameterKey.Continue, IsOptional = true)]
        public Boolean? IsAudiences { get; set; }


        public EnterFieldRes() { }
        public EnterFieldRes(Dictionary<byte, object> parameters) : base(parameters) { }

        public void StoreEntrantRes(EntrantRes packet)
        {
            try
            {
                // The one-slot array is assigned before GetPacket runs. If packing throws,
                // including for a null packet, Parameters is left as a one-element array whose
                // slot is null.
                this.Parameters = new Dictionary<byte, object>[1];
                this.Parameters[0] = packet.GetPacket();
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
                return;
            }
        }

        public EntrantRes GetEntrantRes()
        {
            EntrantRes res = null;
            try
            {
                // Only index 0 is read. A null Parameters or an empty array throws here, the
                // exception is recorded by SetErrorMessage, and the method returns null.
                res = new EntrantRes(Parameters[0]);
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
            return res;
        }
    }

}
