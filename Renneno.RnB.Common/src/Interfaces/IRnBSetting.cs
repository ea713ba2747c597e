/*
 * A settable string key and value, plus a Refetch method returning bool.
 */
namespace Renneno.RnB.Common.Interfaces
{
	public interface IRnBSetting
	{
		string RnBkey
		{
			get;
			set;
		}
		string RnBvalue
		{
			get;
			set;
		}
		bool Refetch();
	}
}
