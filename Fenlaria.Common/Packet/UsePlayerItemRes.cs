/*
 * Response under ResponseCode.UsePlayerItem to using an item from a player's slot. It returns the
 * slot, the item master id, the remaining stack and a UseOwnItemResult. The result enum is sent as
 * a byte through _useItemResult, and the typed view casts both ways unchecked.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class UsePlayerItemRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.UsePlayerItem; } }
        ///<summary>アイテムスロット</summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Id, IsOptional = false )]public Int32 Index { get; set; }
        ///<summary>アイテムマスターID</summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.ItemId, IsOptional = false )]public Int32 ItemMasterId { get; set; }
        /// <summary>
        /// Stack count left after use, sent under the shared Number key.
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Number, IsOptional = false )]public Int32 StackRemain { get; set; }
        ///<summary>使用アイテムが正常に使用できたか否か。</summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Byte _useItemResult { get; set; }
        public UseOwnItemResult UseItemResult{ get{ return (UseOwnItemResult)_useItemResult; } set{ _useItemResult = (Byte)value; } }

        public UsePlayerItemRes() : base()
        {
        }
        public UsePlayerItemRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
