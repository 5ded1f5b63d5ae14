/*
 * Returns one player character's parameters with its powerup slots and four slot bonus values: hit
 * points, attack, defense and extra ability. The character travels as one parameter dictionary and
 * the slots as an array of dictionaries. The Store methods fill these from
 * PlayerCharacterPacketParameter and PowerupSlotCharacterParameter objects via GetPacket, and the
 * Get methods wrap them back. The bonus values are plain ints that the caller sets directly.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// プレイヤーキャラクターPhotonゲームRes
    /// </summary>
    public class PlayerCharacterRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.PlayerCharacter; } }

        /// <summary>
        /// プレイヤーキャラクターパラメーター
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.PlayerCharacter, IsOptional = false)]
        public Dictionary<byte, object> Parameter { get; set; }

        /// <summary>
        /// パワーアップスロット情報
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters_Slot { get; set; }

        /// <summary>
        /// スロットボーナス：体力
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.HitPoint, IsOptional = false)]
        public int SlotBonusHitPoint { get; set; }

        /// <summary>
        /// スロットボーナス：攻撃力
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Attack, IsOptional = false)]
        public int SlotBonusAttack { get; set; }

        /// <summary>
        /// スロットボーナス：防御力
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Defense, IsOptional = false)]
        public int SlotBonusDefense { get; set; }

        /// <summary>
        /// スロットボーナス：特殊能力
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Extra, IsOptional = false)]
        public int SlotBonusExtra { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlayerCharacterRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public PlayerCharacterRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// プレイヤーキャラクターパラメーター
        /// </summary>
        public void StoreParam(PlayerCharacterPacketParameter playerCharacterParam)
        {
            // Replaces any earlier character parameters. Nothing is caught, so a null argument
            // throws.
            this.Parameter = playerCharacterParam.GetPacket();
        }

        /// <summary>
        /// プレイヤーキャラクターパラメーター
        /// </summary>
        public PlayerCharacterPacketParameter GetParam()
        {
            // Parameter is passed to the wrapper with no null check, unlike the slot getter below.
            // Call StoreParam or set Parameter first.
            return new PlayerCharacterPacketParameter(this.Parameter);
        }

        /// <summary>
        /// パワーアップスロット情報
        /// </summary>
        public void StorePowerupSlotCharacterParams(IList<PowerupSlotCharacterParameter> powerupSlotCharacterParam)
        {
            // Rebuilds the slot array from scratch in list order. An empty list gives an empty
            // array; a null list throws.
            this.Parameters_Slot = new Dictionary<byte, object>[powerupSlotCharacterParam.Count];
            for (int i = 0; i < powerupSlotCharacterParam.Count; i++)
            {
                this.Parameters_Slot[i] = powerupSlotCharacterParam[i].GetPacket();
            }
        }

        /// <summary>
        /// パワーアップスロット情報
        /// </summary>
        public PowerupSlotCharacterParameter[] GetPowerupSlotCharacterPackets()
        {
            // Missing slot data reads as an empty array rather than null.
            if (this.Parameters_Slot == null)
            {
                return new PowerupSlotCharacterParameter[0];
            }

            PowerupSlotCharacterParameter[] array = new PowerupSlotCharacterParameter[this.Parameters_Slot.Length];
            for (int i = 0; i < this.Parameters_Slot.Length; i++)
            {
                array[i] = new PowerupSlotCharacterParameter(this.Parameters_Slot[i]);
            }

            return array;
        }
    }
}
