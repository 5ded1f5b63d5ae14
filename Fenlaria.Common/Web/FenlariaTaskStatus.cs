/*
 * Int task states whose values match the same-named TaskStatus members: 0, 2, 3, 5 and 7.
 */
namespace Fenlaria.Common.Web
{
	public enum FenlariaTaskStatus
	{
		Created = 0,
		WaitingToRun = 2,
		Running = 3,
		RanToCompletion = 5,
		Faulted = 7
	}
}
