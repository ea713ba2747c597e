/*
 * Exposes a settable DateTime property named Saved.
 */
using System;
namespace Renneno.RnB.Common.Interfaces
{
	public interface ISaved
	{
		System.DateTime Saved
		{
			get;
			set;
		}
	}
}
