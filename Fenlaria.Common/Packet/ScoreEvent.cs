/*
 * Carries team scores as an array of parameter dictionaries, one per ScorePacketParameter.
 * SetScoreParams builds the array from a list, and GetScoreParams rebuilds new parameter objects
 * from it on every call.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// スコア通知
    /// </summary>
    public class ScoreEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.Score; }
        }

        /// <summary>
        /// パケットパラメータ(0はTeamA、1はTeamB)
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        public ScoreEvent()
            : base()
        {
        }
        public ScoreEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #region 独自処理
        /// <summary>
        /// Array order follows list order, so by the field comment the first item must be TeamA and
        /// the second TeamB; a null list throws at Count.
        /// </summary>
        public void SetScoreParams(IList<ScorePacketParameter> scoreParams)
        {
            this.Parameters = new Dictionary<byte, object>[scoreParams.Count];
            for (int i = 0; i < scoreParams.Count; i++)
            {
                this.Parameters[i] = scoreParams[i].GetPacket();
            }
        }

        public ScorePacketParameter[] GetScoreParams()
        {
            // A packet with no score data gives an empty array, never null.
            if (this.Parameters == null)
            {
                return new ScorePacketParameter[0];
            }

            ScorePacketParameter[] scoreParams = new ScorePacketParameter[this.Parameters.Length];
            for (int i = 0; i < this.Parameters.Length; i++)
            {
                scoreParams[i] = new ScorePacketParameter(this.Parameters[i]);
            }

            return scoreParams;
        }

        #endregion
    }
}
