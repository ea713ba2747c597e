using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Renneno.RnB.Common
{
	public class CashflowIncidentcollectie : List<CashflowIncident>
	{
		/// <summary>
		/// Compares doubles exactly and returns the first match, so a duplicate year after it is
		/// never found; null when no entry matches.
		/// </summary>
		public CashflowIncident GetCashflowIncidentByNazorgJaar(double nazorgJaar)
		{
			foreach (CashflowIncident cfi in this)
				if (cfi.NazorgJaar == nazorgJaar) return cfi;
			return null;
		}

		public string GetStringList()
		{
			// The count is only a starting capacity for the builder, not a length.
			StringBuilder sb = new StringBuilder(this.Count);
			foreach (CashflowIncident cfi in this)
				sb.Append(cfi.ToString() + Environment.NewLine);
			return sb.ToString();
		}

        /// <summary>
        /// Va: this = deze collectie cashflowincidenten; andere = samenvoegcollectie incidenten)
        /// tel de incidentbedragen van de samenvoegcollectie op bij deze collectie;
        /// incidenten met een nog onbekend nazorgjaar worden toegevoegd
        /// </summary>
        /// <param name="samenvoegCollectie"></param>
        public void SamenvoegenMet(CashflowIncidentcollectie samenvoegCollectie)
        {
            foreach (CashflowIncident samenvoegCashflowIncident in samenvoegCollectie)
            {
                CashflowIncident aanpasbaarCashflowIncident = this.GetCashflowIncidentByNazorgJaar(samenvoegCashflowIncident.NazorgJaar);
                if (aanpasbaarCashflowIncident == null)
                {
                    // Adds the same object, not a copy, so later merges into this collection also
                    // change the entry held by the merged collection.
                    this.Add(samenvoegCashflowIncident);
                }
                else
                {
                    // The amounts are summed; AantalKeerInJaar, KalJaar and Opmerking of the
                    // merged entry are dropped.
                    aanpasbaarCashflowIncident.JaarBedragPPinvoer += samenvoegCashflowIncident.JaarBedragPPinvoer;
                    aanpasbaarCashflowIncident.JaarBedragPPjaarVanUitgave += samenvoegCashflowIncident.JaarBedragPPjaarVanUitgave;
                    aanpasbaarCashflowIncident.JaarBedragPPjaarAanvangNazorg += samenvoegCashflowIncident.JaarBedragPPjaarAanvangNazorg;
                }
            }
        }
	}
}
