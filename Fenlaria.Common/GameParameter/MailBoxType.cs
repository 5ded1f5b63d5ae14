/*
 * Byte mailbox kinds, implicitly numbered: Admin is 0 and Present is 1.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum MailBoxType : byte
	{
		Admin,
		Present
	}
}
