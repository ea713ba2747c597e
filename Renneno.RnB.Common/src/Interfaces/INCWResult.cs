/*
 * Exposes an NCW result type, a decimal amount with text forms, an optional relative value and a
 * settable run Guid, plus ref-based cashflow totals.
 */
using System;
using System.Runtime.InteropServices;
namespace Renneno.RnB.Common.Interfaces
{
	public interface INCWResult
	{
		bool GetCashflowTotaal(double nazorgJaar, ref decimal jaarBedragPPinvoer, ref decimal jaarBedragPPjaarVanUitgave, ref decimal jaarBedragPPjaarAanvangNazorg, ref int aantalKeer);
		/// <summary>
		/// Utils.GetNcwCalcResultType aggregates this across collections and throws
		/// ArgumentOutOfRangeException for values outside the four members.
		/// </summary>
		Renneno.RnB.Common.enmNCWcalcResultType NcwCalcResultTypeST
		{
			get;
		}
		decimal NcwcalcResult
		{
			get;
		}
		string NCWCalcResultText
		{
			get;
		}
		decimal? NcwCalcResultRel
		{
			get;
		}
		string NcwCalcResultRelText
		{
			get;
		}
		System.Guid? NcwRunId
		{
			get;
			set;
		}
	}
}
