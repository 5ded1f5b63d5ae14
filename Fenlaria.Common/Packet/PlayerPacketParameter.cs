using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// プレイヤー情報のモデルパラメータ
	/// </summary>
	public class PlayerPacketParameter
	{
		/// <summary>
		/// パケットに入れるときのキー: PlayerId
		/// </summary>
		private const byte Code_PlayerId = 0;
		/// <summary>
		/// パケットに入れるときのキー: Name
		/// </summary>
		private const byte Code_Name = 1;
		/// <summary>
		/// パケットに入れるときのキー: PlayTime
		/// </summary>
		private const byte Code_PlayeTime = 2;
		/// <summary>
		/// パケットに入れるときのキー: CharacterMasterId
		/// </summary>
		private const byte Code_CharacterMasterId = 3;


		/// <summary>
		/// プレイヤーid
		/// </summary>
		public long PlayerId { get; private set; }
		/// <summary>
		/// プレイヤー名
		/// </summary>
		public string Name { get; private set; }
		/// <summary>
		/// プレイ時間
		/// </summary>
		public long PlayTime { get; private set; }
		/// <summary>
		/// キャラクタマスタID
		/// </summary>
		public int CharacterMasterId { get; private set; }


		/// <summary>
		/// Initializes a new instance of the PlayerPacketParameter
		/// </summary>
		/// <param name="id">プレイヤーid</param>
		/// <param name="name">プレイヤー名</param>
		/// <param name="playTime">プレイ時間</param>
		/// <param name="characterMasterId">キャラクタマスタID</param>
		public PlayerPacketParameter(long id, string name, long playTime, int characterMasterId)
		{
			this.PlayerId = id;
			this.Name = name;
			this.PlayTime = playTime;
			this.CharacterMasterId = characterMasterId;
		}

		/// <summary>
		/// パケットを取得する
		/// </summary>
		/// <returns>パケット</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// PlayerId and PlayTime are boxed as long, and the reader unboxes them as long. The
			// name Code_PlayeTime is the key constant used on both sides.
			return new Dictionary<byte, object> 
		 {
			{ Code_PlayerId, PlayerId },
			{ Code_Name, Name },
			{ Code_PlayeTime, PlayTime },
			{ Code_CharacterMasterId, CharacterMasterId }
		};
		}

		/// <summary>
		/// Initializes a new instance of the PlayerPacketParameter
		/// </summary>
		/// <param name="parameters">パケット</param>
		internal PlayerPacketParameter(Dictionary<byte, object> parameters)
		{
			// Any missing key or type mismatch is swallowed, so a partly read player keeps 0 or
			// null for the remaining fields.
			try
			{
				this.PlayerId = (long)(parameters[Code_PlayerId]);
				this.Name = (string)parameters[Code_Name];
				this.PlayTime = (long)parameters[Code_PlayeTime];
				this.CharacterMasterId = (int)parameters[Code_CharacterMasterId];
			}
			catch (Exception)
			{
			}
		}
	}
}
