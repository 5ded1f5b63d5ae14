namespace Fenlaria.Common.GameParameter
{
	/// <summary>
	/// Implicit values in listed order: TeamNotExist 2, NameDuplicate 8, SenderInMatching 13;
	/// append only at the end to keep them.
	/// </summary>
	public enum TeamEditResult : byte
	{
		/// <summary> 成功 </summary>
		Success = 0,
		/// <summary> 失敗</summary>
		Fail,
		/// <summary> 対象のチームが存在しない </summary>
		TeamNotExist,
		/// <summary> チームに対する権限が無い </summary>
		NoAuthority,
		/// <summary> メンバー上限値に達している </summary>
		MemberOver,
		/// <summary> 不正なパスワード </summary>
		UnjustPassword,
		/// <summary> 禁止名称が含まれている </summary>
		NGName,
		/// <summary> 自分がすでにチームに入っている </summary>
		AlreadyEnteredTeam,
		/// <summary> 指定のチーム名が既に存在する </summary>
		NameDuplicate,
		/// <summary> 対象を見つけられなかった </summary>
		NotFoundTarget,
		/// <summary> 名前が長すぎる </summary>
		OverLengthName,
		/// <summary> マッチング中 </summary>
		InMatching,
		/// <summary> 対戦中 </summary>
		InBattle,
		/// <summary> 招待を行った人がマッチング中 </summary>
		SenderInMatching
	}
}
