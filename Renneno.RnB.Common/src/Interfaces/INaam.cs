/*
 * Gives an object a read-only name and a user-facing type name.
 */
namespace Renneno.RnB.Common.Interfaces
{
	public interface INaam
	{
		string UserFriendlyTypeName
		{
			get;
		}
		string Naam
		{
			get;
		}
	}
}
