/*
 * A collection contract whose SortOnSortNr method returns a bool.
 */
namespace Renneno.RnB.Common.Interfaces
{
	public interface ISortNrCollection
	{
		bool SortOnSortNr();
	}
}
