/*
 * Holds one cashflow entry as plain get/set properties over private fields. NazorgJaar is the key
 * that CashflowIncidentcollectie uses to look up and merge entries, and ValtInNazorgperiode and
 * ToString are both derived from the stored values.
 */
namespace Renneno.RnB.Common
{
	public class CashflowIncident
	{
        #region Private variables...

        int m_aantalKeerInJaar = 0;
        int m_kalJaar = 0;
        /// <summary>
        /// A double rather than an int, so fractional years such as 0.5 can be stored; the
        /// collection's lookup and merge match entries on this value by exact equality.
        /// </summary>
        double m_nazorgJaar = 0;
		decimal m_jaarbedragPPinvoer = 0;
        decimal m_jaarBedragPPjaarVanUitgave = 0;
        decimal m_jaarBedragPPjaarAanvangNazorg = 0;
        string m_opmerking;

        #endregion

        // Als een incident niet in de nazorgperiode valt dan is nazorgJaar < 1
        public int AantalKeerInJaar { get { return m_aantalKeerInJaar; } set { m_aantalKeerInJaar = value; } }
        public int KalJaar { get { return m_kalJaar; } set { m_kalJaar = value; } }
		public double NazorgJaar { get { return m_nazorgJaar; } set { m_nazorgJaar = value; } }
        public decimal JaarBedragPPinvoer { get { return m_jaarbedragPPinvoer; } set { m_jaarbedragPPinvoer = value; } }
        public decimal JaarBedragPPjaarVanUitgave { get { return m_jaarBedragPPjaarVanUitgave; } set { m_jaarBedragPPjaarVanUitgave = value; } }
        public decimal JaarBedragPPjaarAanvangNazorg { get { return m_jaarBedragPPjaarAanvangNazorg; } set { m_jaarBedragPPjaarAanvangNazorg = value; } }

		/// <summary>
		/// Computed on each read, not stored: 1 or above gives true, while 0, 0.5 or any negative
		/// value gives false.
		/// </summary>
		public bool ValtInNazorgperiode { get { if (NazorgJaar < 1) return false; else return true; } }

        public string Opmerking { get { return m_opmerking; } set { m_opmerking = value; } }

		public override string ToString()
		{
			// Uses the current culture, e.g. NazorgJaar 2.5 and amount 1000 give "2.5: 1000" (or
			// "2,5: 1000" under a Dutch culture); GetStringList joins these one per line.
			return string.Format("{0}: {1}", NazorgJaar, JaarBedragPPinvoer);
		}
	}
}
