/*
 * Byte mail-lock results; Success is 0 and LockLimitOver implicitly 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum MailLockResult : byte
	{
		Success = 0,
		Fail,
		LockLimitOver
	}
}
