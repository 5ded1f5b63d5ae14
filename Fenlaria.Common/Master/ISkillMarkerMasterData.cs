/*
 * Read-only skill marker record exposing file names, including per-team variants, and its size
 * both as separate axes and as an array.
 */
namespace Fenlaria.Common.Master
{
	public interface ISkillMarkerMasterData
	{
		int ID { get; }
		string Name { get; }
		int SkillBulletID { get; }
		string[] Files { get; }
		string File { get; }
		string FileRed { get; }
		string FileBlue { get; }
		float SizeX { get; }
		float SizeY { get; }
		float SizeZ { get; }
		float[] Size { get; }
	}
}
