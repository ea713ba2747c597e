/*
 * Fixes how CashflowIncidentcollectie merges yearly amounts and how Utils turns frequencies,
 * prices, years and NPV results into display text. Every test runs under the Dutch culture, so the
 * expected strings carry Dutch separators, such as "€ 1.000,00". Missing input or an unknown kind
 * is expected to come back as "...".
 */
using System.Globalization;
using System.Threading;
using Renneno.RnB.Common;
using Xunit;

namespace Renneno.RnB.Tests
{
	/// <summary>Renneno.RnB.Common's own logic: cash-flow collections and the texts of Utils.</summary>
	public class CommonTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test starts under nl-NL. The
		/// expected amounts, such as "€ 12,50", rely on that culture's decimal comma and thousands
		/// dot.
		/// </summary>
		public CommonTests()
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("nl-NL");
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("nl-NL");
		}

		/// <summary>
		/// JaarBedragPPjaarVanUitgave is twice the input amount, so a merge that sums only one of
		/// the two amounts fails a check.
		/// </summary>
		private static CashflowIncident Incident(double nazorgJaar, decimal bedrag)
		{
			return new CashflowIncident { NazorgJaar = nazorgJaar, JaarBedragPPinvoer = bedrag, JaarBedragPPjaarVanUitgave = bedrag * 2 };
		}

		[Fact]
		public void SamenvoegenMet_AddsAmountsOfKnownYearsAndAppendsNewYears()
		{
			// Only year 2 is in both collections. Year 1 stays 100. Year 2 becomes 50 + 25 = 75,
			// and its year-of-spending amount becomes 100 + 50 = 150. Year 3.5 is appended, which
			// gives 3 items.
			var deze = new CashflowIncidentcollectie { Incident(1, 100), Incident(2, 50) };
			var andere = new CashflowIncidentcollectie { Incident(2, 25), Incident(3.5, 10) };

			deze.SamenvoegenMet(andere);

			Assert.Equal(3, deze.Count);
			Assert.Equal(100m, deze.GetCashflowIncidentByNazorgJaar(1).JaarBedragPPinvoer);
			Assert.Equal(75m, deze.GetCashflowIncidentByNazorgJaar(2).JaarBedragPPinvoer);
			Assert.Equal(150m, deze.GetCashflowIncidentByNazorgJaar(2).JaarBedragPPjaarVanUitgave);
			Assert.Equal(10m, deze.GetCashflowIncidentByNazorgJaar(3.5).JaarBedragPPinvoer);
			Assert.Null(deze.GetCashflowIncidentByNazorgJaar(4));
		}

		[Fact]
		public void FrequencyText_PerKindAndMissingValue()
		{
			Assert.Equal(MUI.eenmalig, Utils.GetFrequencyText(enmFreqType.eenmalig, null));
			Assert.Equal(string.Format(MUI.Frequency_IedereNjaar, 5), Utils.GetFrequencyText(enmFreqType.jaarperkeer, 5));
			Assert.Equal(string.Format(MUI.Frequency_NkeerPerJaar, 4), Utils.GetFrequencyText(enmFreqType.keerperjaar, 4));
			// A missing count gives "...", and so does an unknown kind even when it has a value.
			Assert.Equal("...", Utils.GetFrequencyText(enmFreqType.keerperjaar, null));
			Assert.Equal("...", Utils.GetFrequencyText(enmFreqType.onbekend, 3));
		}

		[Fact]
		public void PrijsPerKeerText_PerAmountType()
		{
			// alsPerc puts the factor before the amount. pereenheid adds "* count" only when a
			// count is given. A missing amount or an unknown type gives "...".
			Assert.Equal("2,5 * € 1.000,00", Utils.GetPrijsPerKeerText(enmBedragType.alsPerc, 1000m, 2.5f, "m2"));
			Assert.Equal("€ 12,50 per m2 * 4", Utils.GetPrijsPerKeerText(enmBedragType.pereenheid, 12.5m, 4f, "m2"));
			Assert.Equal("€ 12,50 per m2", Utils.GetPrijsPerKeerText(enmBedragType.pereenheid, 12.5m, null, "m2"));
			Assert.Equal("€ 300,00", Utils.GetPrijsPerKeerText(enmBedragType.vastbedrag, 300m, null, null));
			Assert.Equal("...", Utils.GetPrijsPerKeerText(enmBedragType.vastbedrag, null, null, null));
			Assert.Equal("...", Utils.GetPrijsPerKeerText(enmBedragType.onbekend, 300m, null, null));
		}

		[Fact]
		public void JaarText_PerYearType()
		{
			Assert.Equal(MUI.eeuwigdurend, Utils.GetJaarText(enmJaarType.eeuwigdurend, null));
			Assert.Equal("2030", Utils.GetJaarText(enmJaarType.kalenderjaar, 2030));
			Assert.Equal(MUI.nazorgjaar + " 3", Utils.GetJaarText(enmJaarType.nazorgjaar, 3));
			Assert.Equal("...", Utils.GetJaarText(enmJaarType.nazorgjaar, null));
		}

		[Fact]
		public void NcwResultText_AmountOnSuccessOtherwiseErrorText()
		{
			// On success the amount is shown as currency: 1234.5 gives "€ 1.234,50". The error
			// results ignore the amount.
			Assert.Equal("€ 1.234,50", Utils.GetNCWCalcResultText(enmNCWcalcResultType.calculatieSuccesvol, 1234.5m));
			Assert.Equal(MUI.InvoerValidatieFout, Utils.GetNCWCalcResultText(enmNCWcalcResultType.invoerValidatieFout, 1m));
			Assert.Equal(MUI.foutBijBerekening, Utils.GetNCWCalcResultText(enmNCWcalcResultType.calculationError, 1m));
			// Checks that the error text is present, so the equality above cannot pass on an empty
			// resource.
			Assert.False(string.IsNullOrEmpty(MUI.foutBijBerekening));
		}
	}
}
