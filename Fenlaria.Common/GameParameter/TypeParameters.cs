/*
 * Maps a team type through a three-entry table indexed by its numeric value, 0 to 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public static class _TeamType
	{
		public static TeamType Match(this TeamType teamType)
		{
			TeamType[] teamTypes = new TeamType[] {
				TeamType.Unknown,					// 0 無し
				TeamType.Red,
				TeamType.Blue,
			};
			return teamTypes[(int)teamType];
		}
	}
}
