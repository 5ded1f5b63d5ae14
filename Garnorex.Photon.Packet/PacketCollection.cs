/*
 * Bundles several packets into one. Each packet's Code and GetPacket dictionary are stored in two
 * parallel arrays, which the base class serializes as ordinary parameters. GetEventDataArray pairs
 * the arrays back up as code and dictionary entries.
 */
using System;
using System.Collections.Generic;

namespace Garnorex.Photon.Packet
{
    public class PacketCollection : PacketBase
    {
        public const byte PacketCode = 0;

        private const byte ParameterCode_Codes = 0;
        private const byte ParameterCode_Collection = 1;

        public override byte Code { get { return PacketCode; } }

        [PacketParameter(Code = ParameterCode_Codes, IsOptional = false)]
        public byte[] Codes { get; set; }

        [PacketParameter(Code = ParameterCode_Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        public PacketCollection() : base() { }

        public PacketCollection(Dictionary<byte, object> parameters) : base(parameters) { }

        /// <summary>
        /// Entry i of Codes matches entry i of Parameters. A null array or element throws, is
        /// caught, and marks this collection invalid with the arrays only partly filled.
        /// </summary>
        public void StorePackets(PacketBase[] packets)
        {
            try
            {
                this.Codes = new byte[packets.Length];
                this.Parameters = new Dictionary<byte, object>[packets.Length];
                for (int i = 0; i < packets.Length; i++)
                {
                    this.Codes[i] = packets[i].Code;
                    this.Parameters[i] = packets[i].GetPacket();
                }
            }
            catch (Exception err)
            {
                SetErrorMessage(err.ToString());
            }
        }

        public EventData[] GetEventDataArray()
        {
            EventData[] data = null;
            try
            {
                // When the lengths differ, the packet is marked invalid but the loop still runs
                // over Codes.Length. A shorter Parameters array throws, and the partly filled
                // array is returned.
                if (this.Codes.Length != this.Parameters.Length)
                {
                    SetErrorMessage("PacketCollection is not consistent");
                }

                data = new EventData[this.Codes.Length];
                for (int i = 0; i < this.Codes.Length; i++)
                {
                    data[i] = new EventData(this.Codes[i], this.Parameters[i]);
                }
            }
            catch (Exception err)
            {
                SetErrorMessage(err.ToString());
            }

            // Null when Codes is null, because the exception is caught before the array is
            // created.
            return data;
        }

        public class EventData
        {
            public byte Code { get; private set; }
            public Dictionary<byte, object> Parameters { get; private set; }

            internal EventData(byte code, Dictionary<byte, object> parameters)
            {
                this.Code = code;
                this.Parameters = parameters;
            }
        }
    }
}
