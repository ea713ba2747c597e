/*
 * Delegate passing an int, a formula string, a decimal amount and an error flag.
 */
namespace Renneno.RnB.Common
{
	public delegate void RnBAggrpostInfoEventHandler(int vanafJaar, string formulaTekst, decimal jaarbedrag, bool isError);
}
