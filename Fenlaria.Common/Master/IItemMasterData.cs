/*
 * Read-only item master contract exposing an int ID and a name.
 */
namespace Fenlaria.Common.Master
{
	public interface IItemMasterData
	{
		int ID { get; }
		string Name { get; }
	}
}
