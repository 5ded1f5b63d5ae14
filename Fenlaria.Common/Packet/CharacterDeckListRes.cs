/*
 * Carries a list of character decks in one response, together with a separate deck count. Each
 * deck is itself a CharacterDeckRes packet. SetDeckListParams stores the GetPacket dictionary of
 * each deck, and GetDeckListPackets rebuilds CharacterDeckRes objects from those dictionaries
 * through their dictionary constructor. Count is set on its own and is never derived from the
 * array.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class CharacterDeckListRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.CharacterDeckList; } }

        /// <summary>
        /// デッキ一覧数
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int Count { get; set; }

        /// <summary>
        /// デッキ一覧
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        public CharacterDeckListRes()
            : base()
        {
        }

        public CharacterDeckListRes(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// パケットにパラメータ代入
        /// </summary>
        public void SetDeckListParams(IList<CharacterDeckRes> list)
        {
            Parameters = new Dictionary<byte, object>[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                Parameters[i] = list[i].GetPacket();
            }
        }

        /// <summary>
        /// 配列のデッキ取得
        /// </summary>
        public CharacterDeckRes[] GetDeckListPackets()
        {
            // With no collection set, an empty array is returned rather than null, so Count and
            // the array length can differ.
            if (Parameters == null)
            {
                return new CharacterDeckRes[0];
            }

            var arr = new CharacterDeckRes[Parameters.Length];
            for (int i = 0; i < Parameters.Length; i++)
            {
                arr[i] = new CharacterDeckRes(Parameters[i]);
            }

            return arr;
        }
    }
}
