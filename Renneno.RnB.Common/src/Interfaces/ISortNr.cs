/*
 * Gives an item a settable integer sort number.
 */
namespace Renneno.RnB.Common.Interfaces
{
	public interface ISortNr
	{
		int SortNr
		{
			get;
			set;
		}
	}
}
