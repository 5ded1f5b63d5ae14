/*
 * Describes one entrant in a field: area, ids, name, pose, status, hit points, type, team,
 * optional display states and a win/loss record. Each enum-typed value is stored as a byte
 * property tagged with a packet key and exposed through an untagged enum wrapper that casts both
 * ways. Position and rotation are stored as Int16 values and converted to Single through Utility.
 * EnterFieldRes and EntrantEvent carry it packed and rebuild it through the dictionary
 * constructor.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// TacticalId, BattleLevel, both display states, InFieldParentId and Rank are marked optional.
    /// Every other tagged property is marked required.
    /// </summary>
    public class EntrantRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.Entrant; } }



        /// <summary>
        /// Area種別(リージョン or コンディションエリア)
        /// </summary>
        [PacketParameter(Code = ParameterKey.AreaType, IsOptional = false)]
        public byte _areaType { get; set; }

		/// <summary>
		/// Untagged wrapper over _areaType. The byte cast keeps only the low eight bits in an
		/// unchecked context, so only enum values 0 to 255 survive a set-then-get round trip; 256
		/// would read back as 0.
		/// </summary>
		public GameParameter.AreaType AreaType
        {
            get { return (GameParameter.AreaType)_areaType; }
            set { _areaType = (byte)value; }
        }


        /// <summary>
        /// Area ID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.FieldId, IsOptional = false)]
        public Int32 AreaId { get; set; }


        /// <summary>
        /// フィールドID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public Int16 InFieldId { get; set; }


        /// <summary>
        /// ユーザーネーム
        /// </summary>
        [PacketParameter(Code = ParameterKey.Username, IsOptional = false)]
        public String UserName { get; set; }


        /// <summary>
        /// プレイヤーID
        /// </summary>
        [PacketParameter(Code = ParameterKey.Handle, IsOptional = false)]
        public Int32 Id { get; set; }


        /// <summary>
        /// Required Int16 triple for the position. The parameterless constructor allocates it with
        /// three elements; the dictionary constructor has an empty body and allocates nothing.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.DestPos, IsOptional = false)]
        public Int16[] _position { get; set; }
        /// <summary>
        /// Cached Single buffer that every read of Position reuses.
        /// </summary>
        private Single[] floatPosition = new Single[3];
        public Single[] Position
        {
            get
            {
                // Passes the cached buffer and _position to Utility on each read and returns that
                // same array instance. A caller who keeps the result sees it refilled on the next
                // read, and editing it does not change _position.
                Utility.SetShortToDeployFloat(floatPosition, _position);
                return floatPosition;
            }
            // Keeps the existing _position array and hands it, with the new values, to Utility;
            // nothing here allocates _position.
            set { Utility.SetFloatToRoundShort(_position, value); }
        }


        [PacketParameter(Code = ParameterKey.Direction, IsOptional = false)]
        public Int16 _rotation { get; set; }

        /// <summary>
        /// Untagged Single view of _rotation, converted through Utility in both directions. The
        /// stored value is the Int16 sent under the Direction key.
        /// </summary>
        public Single Rotation
        {
            get { return Utility.ToDeployFloat(_rotation); }
            set { this._rotation = Utility.ToRoundShort(value); }
        }


        /// <summary>
        /// ステータス種別（正常状態/拘束状態/撃破状態）
        /// </summary>
        [PacketParameter(Code = ParameterKey.Status, IsOptional = false)]
        public byte _statusType { get; set; }

		public GameParameter.StatusType StatusType
        {
            get { return (GameParameter.StatusType)_statusType; }
            // Goes through int before byte, which narrows to the same low eight bits as a direct
            // cast.
            set { _statusType = (byte)(int)value; }
        }


        /// <summary>
        /// 導体エフェクト種別
        /// </summary>
        [PacketParameter(Code = ParameterKey.Effect, IsOptional = false)]
        public byte _effectType { get; set; }

        public GameParameter.EffectType EffectType
        {
            get { return (GameParameter.EffectType)_effectType; }
            set { _effectType = (byte)(int)value; }
        }


        /// <summary>
        /// 生存HP
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.HitPoint, IsOptional = false)]
        public Int32 HitPoint { get; set; }


        /// <summary>
        /// 初期HP(MaxHitPoint)
        /// </summary>
        [PacketParameter(Code = ParameterKey.MaxHitPoint, IsOptional = false)]
        public Int32 MaxHitPoint { get; set; }


        /// <summary>
        /// プレイヤキャラクタ種別
        /// </summary>
        [PacketParameter(Code = ParameterKey.EntrantType, IsOptional = false)]
        public byte _entrantType { get; set; }

		public GameParameter.EntrantType EntrantType
        {
            get { return (GameParameter.EntrantType)_entrantType; }
            set { _entrantType = (byte)(int)value; }
        }


        /// <summary>
        /// Team種別
        /// </summary>
        [PacketParameter(Code = ParameterKey.Team, IsOptional = false)]
        public byte _teamType {get; set; }

        public GameParameter.TeamType TeamType
        {
            get { return (GameParameter.TeamType)_teamType; }
            set { _teamType = (byte)(int)value; }
        }


        /// <summary>
        /// プレイヤーテクニカルID
        /// </summary>
        [PacketParameter(Code = ParameterKey.TacticalId, IsOptional = true)]
        public Int32 TacticalId { get; set; }


        /// <summary>
        /// 選択超過レベル
        /// </summary>
        [PacketParameter(Code = ParameterKey.BattleLevel, IsOptional = true)]
        public byte BattleLevel { get; set; }


        /// <summary>
        /// ManualState and AutoState share the PlayerDisplayState enum but use separate keys, and
        /// each is optional.
        /// </summary>
        [PacketParameter(Code = ParameterKey.ManualState, IsOptional = true)]
        public byte _manualState { get; set; }

		public GameParameter.PlayerDisplayState ManualState
        {
            get { return (GameParameter.PlayerDisplayState)_manualState; }
            set { _manualState = (byte)value; }
        }


        [PacketParameter(Code = ParameterKey.AutoState, IsOptional = true)]
        public byte _autoState { get; set; }

		public GameParameter.PlayerDisplayState AutoState
        {
            get { return (GameParameter.PlayerDisplayState)_autoState; }
            set { _autoState = (byte)value; }
        }


        /// <summary>
        /// 親ID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldTargetId, IsOptional = true)]
        public Int16? InFieldParentId { get; set; }


		/// <summary>
		/// 絆レベル
		/// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = true)]
        public Int32 Rank { get; set; }


		/// <summary>
		/// 戦績 (勝利)
		/// </summary>
        [PacketParameter(Code = ParameterKey.Win, IsOptional = false)]
        public Int32 Win { get; set; }


		/// <summary>
		/// 戦績 (敗北)
		/// </summary>
        [PacketParameter(Code = ParameterKey.Close, IsOptional = false)]
        public Int32 Lose { get; set; }

        #region コンストラクタ

        /// <summary>
        /// Allocates the three-element position array that the Position setter writes into.
        /// Reference-typed values such as UserName stay null until set.
        /// </summary>
        public EntrantRes()
        {
            this._position = new Int16[3];
        }
        /// <summary>
        /// Builds the entrant from a received dictionary. The body is empty, so _position is not
        /// allocated here.
        /// </summary>
        public EntrantRes(Dictionary<byte, object> parameters) : base(parameters) { }

        #endregion
    }
}
