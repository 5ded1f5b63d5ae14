namespace Fenlaria.Common.GameParameter
{
	/// <summary>
	/// Only Success, at 0, lets login proceed; every value from 1 to 6 is a failure reason.
	/// </summary>
	public enum LoginResult : byte
	{
		Success = 0,
		/// <summary>ログインエラー
		/// </summary>
		Fail = 1,
		/// <summary>サーバ満席
		/// </summary>
		ServerFull = 2,
		/// <summary>アカウント認証失敗
		/// </summary>
		AuthFail = 3,
		/// <summary>バージョン不一致
		/// </summary>
		VersionMismatch = 4,
		/// <summary>メンテナンス中
		/// </summary>
		Maintenance = 5,
		/// <summary>X-Produkt認証失敗
		/// </summary>
		XFail = 6
	}
}
