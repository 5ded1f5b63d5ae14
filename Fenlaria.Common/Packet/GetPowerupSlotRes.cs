/*
 * Reports a powerup slot: the base character's id, four bonus totals and a required array of
 * packed PowerupSlotCharacterParameter dictionaries. SetPowerupSlotCharacterParams fills that
 * array from a list. GetPlayerCharacterPackets rebuilds the list and returns an empty array when
 * none is stored.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class GetPowerupSlotRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.GetPowerupSlot; } }

        /// <summary>
        /// 差分合成先キャラクターのPlayerCharacterUUID
        /// </summary>
        [PacketParameter(Code = ParameterKey.BasePlayerCharacterUuid, IsOptional = false)]
        public long BasePlayerCharacterUuid { get; set; }

		/// <summary>
		/// The four bonus values use the same keys as in SetPowerupSlotCalcRes, where they are also
		/// required.
		/// </summary>
		[PacketParameter(Code = ParameterKey.BonusHitPoint, IsOptional = false)]
        public int BonusHitPoint { get; set; }

        [PacketParameter(Code = ParameterKey.BonusAttack, IsOptional = false)]
        public int BonusAttack { get; set; }

        [PacketParameter(Code = ParameterKey.BonusDefense, IsOptional = false)]
        public int BonusDefense { get; set; }

        [PacketParameter(Code = ParameterKey.BonusExtra, IsOptional = false)]
        public int BonusExtra { get; set; }

        /// <summary>
        /// Key 20 is a ParameterCode, not a ParameterKey constant, so check it against the other
        /// keys before adding fields.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }


        public GetPowerupSlotRes() { }
        public GetPowerupSlotRes(Dictionary<byte, object> parameters) : base(parameters) { }

        public void SetPowerupSlotCharacterParams(IList<PowerupSlotCharacterParameter> powerupSlotCharacterParam)
        {
            // Replaces the array with one sized to the list, where element i holds item i's
            // GetPacket result. A list of two characters gives a two-element array in the same
            // order; a null list throws on Count.
            Parameters = new Dictionary<byte,object>[powerupSlotCharacterParam.Count];

            for(int i =0;i<powerupSlotCharacterParam.Count;i++)
            {
                Parameters[i] = powerupSlotCharacterParam[i].GetPacket();
            }

        }

        public PowerupSlotCharacterParameter[] GetPlayerCharacterPackets()
        {
            // Null maps to an empty array, so this getter never returns null.
            if (Parameters == null)
                return new PowerupSlotCharacterParameter[0];
            var powerupSlotCharacterPackets = new PowerupSlotCharacterParameter[Parameters.Length];
            for(int i=0 ; i<Parameters.Length ; i++)
            {
                // Each dictionary becomes a new parameter object in a freshly built array.
                // Replacing entries in the returned array does not alter Parameters.
                powerupSlotCharacterPackets[i] = new PowerupSlotCharacterParameter(Parameters[i]);
            }
            return powerupSlotCharacterPackets;
        }
        
    } 
}
