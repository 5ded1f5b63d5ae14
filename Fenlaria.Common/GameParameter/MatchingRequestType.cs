namespace Fenlaria.Common.GameParameter
{
	/// <summary>
	/// Entry is 0, so a default request type means Entry, not Cancel.
	/// </summary>
	public enum MatchingRequestType : byte
	{
		/// <summary>フィールドにエントリー
		/// </summary>
		Entry,
		/// <summary>エントリーをキャンセル
		/// </summary>
		Cancel
	}
}
