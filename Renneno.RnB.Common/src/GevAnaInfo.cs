/*
 * Holds three optional float values as a value type, where null means unset.
 */
namespace Renneno.RnB.Common
{
	public struct GevAnaInfo
	{
		public float? deltaInfl;
		public float? deltaRente;
		public float? factorFreq;
	}
}
