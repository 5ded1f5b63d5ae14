namespace Fenlaria.Common.GameParameter
{
	/// <summary>
	/// CostOver is 2; Success 0 is also the default value.
	/// </summary>
	public enum SetCharacterDeckResult : byte
	{
		/// <summary>成功
		/// </summary>
		Success = 0,
		/// <summary>失敗
		/// </summary>
		Fail,
		/// <summary>コストオーバー
		/// </summary>
		CostOver
	}
}
