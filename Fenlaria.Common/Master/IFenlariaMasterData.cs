/*
 * Minimal read-only contract for master records identified by an int ID.
 */
namespace Fenlaria.Common.Master
{
	public interface IFenlariaMasterData
	{
		int ID { get; }
	}
}
