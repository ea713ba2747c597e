/*
 * Static helpers turn enum choices and optional numbers into display text, fold the NCW result
 * types of two entity collections into one status, and match an entity against a type name and
 * Guid. The text helpers return "..." for missing values and unknown members, while the ML field
 * helper throws. GetNcwCalcResultType relies on the private GetNcwCalcstatussen, which only raises
 * flags across all items before one precedence check picks the result.
 */
using System;
namespace Renneno.RnB.Common
{
	public class Utils
	{
		/// <summary>
		/// Example: keerperjaar with 4 passes "4" to MUI.Frequency_NkeerPerJaar as the format
		/// argument; a null freqValue gives "..." for both repeating kinds.
		/// </summary>
		public static string GetFrequencyText(enmFreqType freqType, int? freqValue)
		{
			switch (freqType)
			{
				case enmFreqType.eenmalig:
					return MUI.eenmalig;
				case enmFreqType.jaarperkeer:
					if (!freqValue.HasValue)
						return "...";
					return string.Format(MUI.Frequency_IedereNjaar, freqValue.HasValue ? freqValue.ToString() : "...");
				case enmFreqType.keerperjaar:
					if (!freqValue.HasValue)
						return "...";
					return string.Format(MUI.Frequency_NkeerPerJaar, freqValue.HasValue ? freqValue.ToString() : "...");
			}
			return "...";
		}
		/// <summary>
		/// A null bedragEuro gives "..." before the type is checked. Separators follow the current
		/// culture; under English, pereenheid with 12.5, unit "m2" and 3 gives "€ 12.50 per m2 *
		/// 3".
		/// </summary>
		public static string GetPrijsPerKeerText(enmBedragType bedragType, decimal? bedragEuro, float? bedragAantal, string eenheidNaam)
		{
			if (!bedragEuro.HasValue)
				return "...";
			switch (bedragType)
			{
				case enmBedragType.alsPerc:
					// A null bedragAantal formats as empty, leaving nothing before the star.
					return string.Format("{0} * € {1:#,##0.00}", bedragAantal, bedragEuro);
				case enmBedragType.pereenheid:
					// The " * quantity" suffix appears only when bedragAantal has a value.
					return string.Format("€ {0:#,##0.00} per {1}", bedragEuro, eenheidNaam) + (bedragAantal.HasValue ? string.Format(" * {0}", bedragAantal) : "");
				case enmBedragType.vastbedrag:
					return string.Format("€ {0:#,##0.00}", bedragEuro);
			}
			return "...";
		}
		/// <summary>
		/// eeuwigdurend ignores jaar; nazorgjaar with 12 gives MUI.nazorgjaar followed by " 12",
		/// and a missing jaar gives "...".
		/// </summary>
		public static string GetJaarText(enmJaarType jaarType, int? jaar)
		{
			switch (jaarType)
			{
				case enmJaarType.eeuwigdurend:
					return MUI.eeuwigdurend;
				case enmJaarType.kalenderjaar:
					if (!jaar.HasValue)
						return "...";
					return string.Format("{0}", jaar);
				case enmJaarType.nazorgjaar:
					if (!jaar.HasValue)
						return "...";
					return string.Format("{0} {1}", MUI.nazorgjaar, jaar);
			}
			return "...";
		}
		/// <summary>
		/// Precedence: any invoerValidatieFout wins, then preCalculationError, then
		/// calculationError. One calculationError item and one preCalculationError item give
		/// preCalculationError; no items gives calculatieSuccesvol because that flag starts true.
		/// </summary>
		public static enmNCWcalcResultType GetNcwCalcResultType(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection kostenGroepen, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection kostenPosten)
		{
			bool hasNogNietBerekend = false;
			bool hasPreCalculationError = false;
			bool hasCalculationError = false;
			bool hasCalculationSucces = true;
			if (kostenGroepen != null)
			{
				// Each element is cast to INCWResult, so a non-implementing item throws
				// InvalidCastException.
				foreach (Renneno.RnB.Common.Interfaces.INCWResult incwObject in kostenGroepen)
				{
					Utils.GetNcwCalcstatussen(ref hasNogNietBerekend, ref hasPreCalculationError, ref hasCalculationError, ref hasCalculationSucces, incwObject);
				}
			}
			// Unlike kostenGroepen, kostenPosten has no null check and must be passed.
			foreach (Renneno.RnB.Common.Interfaces.INCWResult incwObject2 in kostenPosten)
			{
				Utils.GetNcwCalcstatussen(ref hasNogNietBerekend, ref hasPreCalculationError, ref hasCalculationError, ref hasCalculationSucces, incwObject2);
			}
			if (hasNogNietBerekend)
				return enmNCWcalcResultType.invoerValidatieFout;
			if (hasPreCalculationError)
				return enmNCWcalcResultType.preCalculationError;
			if (hasCalculationError)
				return enmNCWcalcResultType.calculationError;
			if (hasCalculationSucces)
				return enmNCWcalcResultType.calculatieSuccesvol;
			throw new System.InvalidOperationException();
		}
		/// <summary>
		/// Flags are only set, never cleared, so the outcome depends on which statuses occurred at
		/// least once.
		/// </summary>
		private static void GetNcwCalcstatussen(ref bool hasNogNietBerekend, ref bool hasPreCalculationError, ref bool hasCalculationError, ref bool hasCalculationSucces, Renneno.RnB.Common.Interfaces.INCWResult incwObject)
		{
			switch (incwObject.NcwCalcResultTypeST)
			{
				case enmNCWcalcResultType.invoerValidatieFout:
					hasNogNietBerekend = true;
					return;
				case enmNCWcalcResultType.preCalculationError:
					hasPreCalculationError = true;
					return;
				case enmNCWcalcResultType.calculationError:
					hasCalculationError = true;
					return;
				case enmNCWcalcResultType.calculatieSuccesvol:
					hasCalculationSucces = true;
					return;
			}
			throw new System.ArgumentOutOfRangeException("incwObject");
		}
		/// <summary>
		/// Compares the runtime type's simple Name, without namespace, and unboxes the first
		/// primary-key value as a Guid; a null or non-Guid value throws.
		/// </summary>
		public static bool IsSame(SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity, string type, System.Guid id)
		{
			return entity.GetType().Name == type && (System.Guid)entity.PrimaryKeyFields[0].CurrentValue == id;
		}
		public static string GetMLVeldnaam(enmMLTekstVeldId v)
		{
			switch (v)
			{
				case enmMLTekstVeldId.Naam:
					return MUI.Naam;
				case enmMLTekstVeldId.Opmerkingen:
					return MUI.Opmerkingen;
				case enmMLTekstVeldId.BedragEenheid:
					return MUI.Eenheid;
			}
			throw new System.ArgumentOutOfRangeException("v", "Geen resource gevonden voor optie " + v.ToString());
		}
		/// <summary>
		/// Only calculatieSuccesvol shows the amount; both error types and any other value share
		/// MUI.foutBijBerekening and ignore ncwcalcResult.
		/// </summary>
		public static string GetNCWCalcResultText(enmNCWcalcResultType ncwCalcResultTypeSt, decimal ncwcalcResult)
		{
			if (ncwCalcResultTypeSt == enmNCWcalcResultType.calculatieSuccesvol)
				return string.Format("€ {0:#,##0.00}", ncwcalcResult);
			if (ncwCalcResultTypeSt == enmNCWcalcResultType.invoerValidatieFout)
				return MUI.InvoerValidatieFout;
			return MUI.foutBijBerekening;
		}
	}
}
