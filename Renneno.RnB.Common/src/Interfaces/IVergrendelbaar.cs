/*
 * Holds a password hash, a read-only locked flag and a settable session-unlocked flag.
 */
namespace Renneno.RnB.Common.Interfaces
{
	public interface IVergrendelbaar
	{
		string PasswordHash
		{
			get;
			set;
		}
		bool IsVergrendeld
		{
			get;
		}
		bool SessieOntgrendeld
		{
			get;
			set;
		}
	}
}
