/*
 * Read-only layout entry that places an object on a map by team, XYZ position and int angle, with
 * a respawn time, chain ID and transport position and rotation.
 */
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
	public interface IMapLayoutMasterData
	{
		int ID { get; }
		string Name { get; }
		int ObjID { get; }
		TeamType TeamType { get; }
		float PositionX { get; }
		float PositionY { get; }
		float PositionZ { get; }
		int Angle { get; }
		int RespawnTime { get; }
		int TacticalNumber { get; }
		int ChainLayoutID { get; }
		float[] TransportPosition { get; }
		float TransportRotation { get; }
	}
}
