/*
 * Exposes the current language as a read-only enmTaalIso value.
 */
namespace Renneno.RnB.Common.Interfaces
{
	public interface ICurrentTaal
	{
		enmTaalIso CurrentTaal
		{
			get;
		}
	}
}
