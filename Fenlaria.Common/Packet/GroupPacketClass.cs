/*
 * Defines the team feature's network messages as PacketBase subclasses. Each one exposes an
 * operation code and properties tagged with PacketParameter codes. Requests and responses carry
 * scalar fields directly. Member and team records travel as nested dictionaries produced by
 * GetPacket and held in arrays. Store* methods fill those arrays on the sending side, and Get*
 * methods turn them back into objects on the receiving side. Every Store and Get method catches
 * exceptions and records them with SetErrorMessage instead of throwing.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// One member record. In this file it travels only as a nested dictionary inside member arrays,
	/// and its Code is the constant 0.
	/// </summary>
	public class GroupMemberParameter:PacketBase
	{
		override public byte Code { get { return 0; } }
		[PacketParameter(Code = (byte)ParameterCode.Id)]					//!< プレイヤーID
		public long PlayerId { get; set; }
		[PacketParameter(Code = (byte)ParameterCode.Name)]					//!< Avatar名
		public string PlayerName { get; set; }
		[PacketParameter(Code = (byte)ParameterCode.Boolean)]					//!< ログインフラグ
		public bool IsLogin { get; set; }

		public GroupMemberParameter()
			: base()
		{
		}
		/// <summary>
		/// Passes a received nested dictionary to PacketBase, which is what the Get* methods below
		/// do for each array element.
		/// </summary>
		public GroupMemberParameter(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// Event carrying one team's record and that team's member records, each as a nested
	/// dictionary.
	/// </summary>
	public class TeamInfoEvent : PacketBase
	{
		override public byte Code { get { return (byte)EventCode.TeamInfo; } }
		[PacketParameter(Code = (byte)ParameterCode.Collection)]                    //!< チーム情報
		public Dictionary<byte, object> Parameter_TeamInfo { get; set; }      
		[PacketParameter(Code = (byte)ParameterCode.PlayerParameter)]                    //!< メンバー情報
		public Dictionary<byte, object>[] Parameters_MemberInfo { get; set; }      



		public TeamInfoEvent()
			: base()
		{
		}
		public TeamInfoEvent(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		/// <summary>
		/// Builds an array the same length as the list, so positions are kept, and a null member
		/// leaves a null slot. A null list throws on Count. That exception is caught and only
		/// recorded, and Parameters_MemberInfo stays unchanged.
		/// </summary>
		public void StoreMembers(IList<GroupMemberParameter> members)
		{
			try {
				this.Parameters_MemberInfo = new Dictionary<byte, object>[members.Count];
				for (int i = 0; i < Parameters_MemberInfo.Length; i++) {
					if (members[i] != null) {
						Parameters_MemberInfo[i] = members[i].GetPacket();
					}
				}
			} catch (Exception e) {
				SetErrorMessage(e.ToString());
			}
		}

		/// <summary>
		/// Returns whatever was parsed before a failure. If Parameters_MemberInfo is null, the
		/// foreach throws at once and the list comes back empty. A failure on the fourth element
		/// returns the first three members.
		/// </summary>
		public List<GroupMemberParameter> GetMembers()
		{
			var result = new List<GroupMemberParameter>();

			try {
				foreach (Dictionary<byte, object> dic in Parameters_MemberInfo) {
					result.Add(new GroupMemberParameter(dic));
				}
			} catch (Exception e) {
				SetErrorMessage(e.ToString());
			}
			return result;
		}

		/// <summary>
		/// A null team leaves Parameter_TeamInfo as it was instead of clearing it.
		/// </summary>
		public void StoreTeamParameter(TeamParameter teamInfo)
		{
			try {
				if (teamInfo != null) {
					Parameter_TeamInfo = teamInfo.GetPacket();
				}
			} catch (Exception e) {
				SetErrorMessage(e.ToString());
			}
		}

		public TeamParameter GetTeamParameter()
		{
			// Starts from an empty TeamParameter so that a failed parse still returns a non-null
			// object with default fields.
			var result = new TeamParameter();

			try {
				result = new TeamParameter(Parameter_TeamInfo);
			} catch (Exception e) {
				SetErrorMessage(e.ToString());
			}
			return result;
		}
	}

	/// <summary>
	/// チームメンバーリストリクエスト
	/// </summary>
	public class TeamMemberReq : PacketBase
	{
		override public byte Code { get { return (byte)RequestCode.TeamMember; } }
		[PacketParameter(Code = (byte)ParameterCode.Id)]					//!< チームID
		public long TeamId { get; set; }      			

		public TeamMemberReq()
			: base()
		{
		}
		public TeamMemberReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// チームメンバーリストレスポンス
	/// </summary>
	public class TeamMemberRes : PacketBase
	{
		override public byte Code { get { return (byte)ResponseCode.TeamMember; } }
		/// <summary>
		/// TeamId and the member array use distinct codes, Id and PlayerParameter, so both fit in
		/// one packet's parameter table.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Id)]					//!< チームID
		public long TeamId { get; set; }      			
		[PacketParameter(Code = (byte)ParameterCode.PlayerParameter)]                    //!< メンバー情報
		public Dictionary<byte, object>[] Parameters_MemberInfo { get; set; }      

		public TeamMemberRes()
			: base()
		{
		}
		public TeamMemberRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
		/// <summary>
		/// Follows the same copying rules as TeamInfoEvent.StoreMembers: positions are kept, null
		/// members stay null, and errors are recorded instead of thrown.
		/// </summary>
		public void StoreMembers(IList<GroupMemberParameter> members)
		{
			try {
				this.Parameters_MemberInfo = new Dictionary<byte, object>[members.Count];
				for (int i = 0; i < Parameters_MemberInfo.Length; i++) {
					if (members[i] != null) {
						Parameters_MemberInfo[i] = members[i].GetPacket();
					}
				}
			} catch (Exception e) {
				SetErrorMessage(e.ToString());
			}
		}

		/// <summary>
		/// As in TeamInfoEvent.GetMembers, a null array or a bad element ends parsing, and the
		/// members read so far are returned.
		/// </summary>
		public List<GroupMemberParameter> GetMembers()
		{
			var result = new List<GroupMemberParameter>();

			try {
				foreach (Dictionary<byte, object> dic in Parameters_MemberInfo) {
					result.Add(new GroupMemberParameter(dic));
				}
			} catch (Exception e) {
				SetErrorMessage(e.ToString());
			}
			return result;
		}
	}

	/// <summary>
	/// チーム作成リクエスト
	/// </summary>
	public class TeamCreateReq : PacketBase
	{
		override public byte Code { get { return (byte)RequestCode.TeamCreate; } }
		[PacketParameter(Code = (byte)ParameterCode.Name)]					//!< チーム名
		public string TeamName { get; set; }      			
		[PacketParameter(Code = (byte)ParameterCode.Text)]					//!< パスワード
		public string Password { get; set; }      			
		/// <summary>
		/// The comment is sent as a byte id under the Type code, so it selects one of at most 256
		/// values and carries no text.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Type)]					//!< コメント
		public byte CommentId { get; set; }      			

		public TeamCreateReq()
			: base()
		{
		}
		public TeamCreateReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// チーム作成レスポンス
	/// </summary>
	public class TeamCreateRes : PacketBase
	{
		override public byte Code { get { return (byte)ResponseCode.TeamCreate; } }
		/// <summary>
		/// The outcome is sent as one byte under the Type code; this class gives its values no
		/// meaning.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Type)]					//!< 成否
		public byte Result { get; set; }      			

		public TeamCreateRes()
			: base()
		{
		}
		public TeamCreateRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// チーム検索リクエスト
	/// </summary>
	public class TeamSearchReq : PacketBase
	{
		/// <summary>
		/// Carries no fields; only the request code is sent.
		/// </summary>
		override public byte Code { get { return (byte)RequestCode.TeamSearch; } }

		public TeamSearchReq()
			: base()
		{
		}
		public TeamSearchReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// チーム検索レスポンス
	/// </summary>
	public class TeamSearchRes : PacketBase
	{
		override public byte Code { get { return (byte)ResponseCode.TeamSearch; } }
		/// <summary>
		/// In TeamInfoEvent the Collection code holds a single team dictionary; here it holds an
		/// array of team dictionaries.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Collection)]                    //!< チーム情報
		public Dictionary<byte, object>[] Parameters_TeamInfo { get; set; }      

		public TeamSearchRes()
			: base()
		{
		}
		public TeamSearchRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}

		/// <summary>
		/// チームを一覧に保存
		/// </summary>
		public void StoreTeamParameters(IList<TeamParameter> members)
		{
			try {
				// Follows the same rules as the member Store methods: one array slot per list
				// entry, null entries stay null, and a null list is caught and recorded.
				this.Parameters_TeamInfo = new Dictionary<byte, object>[members.Count];
				for (int i = 0; i < Parameters_TeamInfo.Length; i++) {
					if (members[i] != null) {
						Parameters_TeamInfo[i] = members[i].GetPacket();
					}
				}
			} catch (Exception e) {
				SetErrorMessage(e.ToString());
			}
		}

		/// <summary>
		/// 一覧からチームを取得
		/// </summary>
		public List<TeamParameter> GetTeamParameters()
		{
			// A null array, or an element that fails to parse, stops the loop; teams read before
			// that point are still returned.
			var result = new List<TeamParameter>();

			try {
				foreach (Dictionary<byte, object> dic in Parameters_TeamInfo) {
					result.Add(new TeamParameter(dic));
				}
			} catch (Exception e) {
				SetErrorMessage(e.ToString());
			}
			return result;
		}
	}

	/// <summary>
	/// チーム参加リクエスト
	/// </summary>
	public class TeamJoinReq : PacketBase
	{
		override public byte Code { get { return (byte)RequestCode.TeamJoin; } }
		[PacketParameter(Code = (byte)ParameterCode.Id)]					//!< チームID
		public long TeamId { get; set; }      			
		/// <summary>
		/// The password goes under the Text code, as in TeamCreateReq.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Text)]					//!< パスワード
		public string Password { get; set; }

		public TeamJoinReq()
			: base()
		{
		}
		public TeamJoinReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// チーム参加レスポンス
	/// </summary>
	public class TeamJoinRes : PacketBase
	{
		override public byte Code { get { return (byte)ResponseCode.TeamJoin; } }
		[PacketParameter(Code = (byte)ParameterCode.Type)]					//!< 成否
		public byte Result { get; set; }

		public TeamJoinRes()
			: base()
		{
		}
		public TeamJoinRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// チームメンバー検索リクエスト
	/// </summary>
	public class TeamMemberSearchReq : PacketBase
	{
		/// <summary>
		/// Carries no fields; only the request code is sent.
		/// </summary>
		override public byte Code { get { return (byte)RequestCode.TeamMemberSearch; } }

		public TeamMemberSearchReq()
			: base()
		{
		}

		public TeamMemberSearchReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// チームメンバー検索レスポンス
	/// </summary>
	public class TeamMemberSearchRes : PacketBase
	{
		override public byte Code { get { return (byte)ResponseCode.TeamMemberSearch; } }
		[PacketParameter(Code = (byte)ParameterCode.PlayerParameter)]                    //!< メンバー情報
		public Dictionary<byte, object>[] Parameters_MemberInfo { get; set; }      

		public TeamMemberSearchRes()
			: base()
		{
		}
		public TeamMemberSearchRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
		/// <summary>
		/// Follows the same copying rules as the other StoreMembers methods.
		/// </summary>
		public void StoreMembers(IList<GroupMemberParameter> members)
		{
			try {
				this.Parameters_MemberInfo = new Dictionary<byte, object>[members.Count];
				for (int i = 0; i < Parameters_MemberInfo.Length; i++) {
					if (members[i] != null) {
						Parameters_MemberInfo[i] = members[i].GetPacket();
					}
				}
			} catch (Exception e) {
				SetErrorMessage(e.ToString());
			}
		}

		public List<GroupMemberParameter> GetMembers()
		{
			var result = new List<GroupMemberParameter>();

			try {
				foreach (Dictionary<byte, object> dic in Parameters_MemberInfo) {
					result.Add(new GroupMemberParameter(dic));
				}
			} catch (Exception e) {
				SetErrorMessage(e.ToString());
			}
			return result;
		}
	}

	/// <summary>
	/// チーム招待リクエスト
	/// </summary>
	public class TeamInviteReq : PacketBase
	{
		override public byte Code { get { return (byte)RequestCode.TeamInvite; } }
		[PacketParameter(Code = (byte)ParameterCode.Id)]					//!< プレーヤーID
		public long PlayerId { get; set; }      			

		public TeamInviteReq()
			: base()
		{
		}
		public TeamInviteReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}


	/// <summary>
	/// チームのパラメータ
	/// </summary>
	public class TeamParameter : PacketBase
	{
		/// <summary>
		/// Like GroupMemberParameter, this record has Code 0 and travels as a nested dictionary in
		/// TeamInfoEvent and TeamSearchRes.
		/// </summary>
		override public byte Code { get { return 0; } }
		[PacketParameter(Code = (byte)ParameterCode.Id)]					//!< チームID
		public long TeamId { get; set; }      			
		[PacketParameter(Code = (byte)ParameterCode.Name)]                    //!< チーム名
		public string TeamName { get; set; }                    
		/// <summary>
		/// The record holds only a flag saying whether a password exists; the password itself is
		/// not among these fields.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Boolean)]                    //!< パスワードが存在するかどうか
		public bool IsPassword { get; set; }                    
		[PacketParameter(Code = (byte)ParameterCode.Type)]                    //!< コメント
		public byte CommentId { get; set; }      			
		/// <summary>
		/// The member count is a byte, so it ranges from 0 to 255.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Number)]                    //!< メンバー数
		public byte NumOfMember { get; set; }      			
		[PacketParameter(Code = (byte)ParameterCode.AvatarType)]                    //!< リーダーのアバター
		public int LeaderAvatar { get; set; }                    

		/// <summary>
		/// This byte property is the one tagged for the wire; LeaderMatchingStatus below is an
		/// untagged enum view over it.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Status)]					//!< Matching状態
		public byte _leaderMatchingStatus { get; set; }
		public MatchingStatus LeaderMatchingStatus
		{
			get { return ( MatchingStatus )this._leaderMatchingStatus; }
			// Storing goes through a byte cast, so an enum value outside 0 to 255 would not
			// round-trip.
			set { this._leaderMatchingStatus = ( byte )value; }
		}

		public TeamParameter()
			: base()
		{
		}
		public TeamParameter(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// チーム情報リクエスト
	/// </summary>
	public class TeamInfoReq : PacketBase
	{
		/// <summary>
		/// Carries no fields, so the request does not name which team it asks about.
		/// </summary>
		override public byte Code { get { return (byte)RequestCode.TeamInfo; } }
		public TeamInfoReq()
			: base()
		{
		}
		public TeamInfoReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// メンバー除外リクエスト
	/// </summary>
	public class TeamRemoveMemberReq : PacketBase
	{
		override public byte Code { get { return (byte)RequestCode.TeamRemoveMember; } }
		[PacketParameter(Code = (byte)ParameterCode.Id)]					//!< プレイヤーID
		public long PlayerId { get; set; }

		public TeamRemoveMemberReq()
			: base()
		{
		}
		public TeamRemoveMemberReq(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}

	/// <summary>
	/// メンバー除外レスポンス
	/// </summary>
	public class TeamRemoveMemberRes : PacketBase
	{
		override public byte Code { get { return (byte)ResponseCode.TeamRemoveMember; } }
		/// <summary>
		/// Carries the player id beside the byte outcome, under the distinct Id and Type codes.
		/// </summary>
		[PacketParameter(Code = (byte)ParameterCode.Id)]					//!< プレイヤーID
		public long PlayerId { get; set; }
		[PacketParameter(Code = (byte)ParameterCode.Type)]					//!< 成否
		public byte Result { get; set; }

		public TeamRemoveMemberRes()
			: base()
		{
		}
		public TeamRemoveMemberRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
