/*
 * Turns the yearly inflation percentages of a financial setting into a table of inflation
 * fractions per calendar year, then multiplies those fractions into price-level factors. The
 * constructor needs at least one Inflatie row and builds the table straight away. Each public
 * factor method then reads the table through GetInflatieInKalJaar, which throws for any year
 * outside it.
 */
using System;
using System.Collections.Generic;

using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.Common;

namespace Renneno.RnB.Tasks
{
    public class InflatieCorrectieCalculator
    {
        SettingFinancieelEntity                     m_settingFinancieel;
        Dictionary<int, float>                      m_inflatieFracties;
        GevAnaInfo?                                 m_gevAnaInfo;

        public InflatieCorrectieCalculator(SettingFinancieelEntity settingFinan, GevAnaInfo? gevAnaInfo = null)
        {
            m_settingFinancieel = settingFinan;
            m_gevAnaInfo = gevAnaInfo;
            if (m_settingFinancieel.Inflatie == null || m_settingFinancieel.Inflatie.Count == 0)
                throw new Exception(String.Format(MUI.InflatieCorrectieCalculator_Error1, m_settingFinancieel.ToString()));
            BuildInflatiefractieDictionary();
        }

        private void BuildInflatiefractieDictionary()
        {
            m_inflatieFracties = new Dictionary<int, float>();
            SortedDictionary<int, float> dict = new SortedDictionary<int, float>();
            // When a delta is given, it is added in percentage points to every row, so 2.0 plus
            // 0.5 gives 2.5. Two rows with the same KalJaarVanaf make Add throw.
            if (m_gevAnaInfo.HasValue && m_gevAnaInfo.Value.deltaInfl.HasValue)
            {
                foreach (InflatieEntity infl in m_settingFinancieel.Inflatie)
                    dict.Add( infl.KalJaarVanaf, infl.InflatiePerc+m_gevAnaInfo.Value.deltaInfl.Value );
            }
            else
            {
                foreach (InflatieEntity infl in m_settingFinancieel.Inflatie)
                    dict.Add(infl.KalJaarVanaf, infl.InflatiePerc);
            }
            float inflfract = 0.0f;
            int antTonen = 0;
            // The sorted dictionary yields the earliest year first, so the table starts at that
            // year and has no entries for earlier years.
            foreach (int key in dict.Keys)
            {
                antTonen = key;
                break;
            }
            int tot = m_settingFinancieel.AanvangsjaarNcwcalc + Constants.ONEINDIGwaarde;
            // Each year's fraction carries forward until the next row's year. Rows 2020:2 and
            // 2023:3 give 0.02 for 2020 to 2022 and 0.03 from 2023 up to tot + 1.
            for (int kalJaar = antTonen; kalJaar <= tot + 1; kalJaar++)
            {
                if (dict.ContainsKey(kalJaar))
                    inflfract = dict[kalJaar]/100;
                m_inflatieFracties.Add(kalJaar, inflfract);
            }
        }

        public double GetInflCorrFactorJaarPPnaarJaarAN()
        {
            return GetInflatiefactor( m_settingFinancieel.JaarPrijspeil,  m_settingFinancieel.AanvangsjaarNcwcalc);
        }

        public double GetInflatiefactor(int kalJaar0, int kalJaar1)
        {
            // Reversed years return the reciprocal, so (2022, 2020) at 2% a year gives 1/1.0404.
            if (kalJaar0 > kalJaar1) return 1.0 / GetInflatiefactor(kalJaar1, kalJaar0);
            double inflatiefactor = 1.0;
            // The end year is excluded: from 2020 to 2022 at 2% the factor is 1.02 × 1.02 =
            // 1.0404.
            for (int jaar = kalJaar0; jaar < kalJaar1; jaar++)
            {
                inflatiefactor *= 1 + GetInflatieInKalJaar(jaar);
            }
            return inflatiefactor;
        }

        public double GetInflatiefactorInclHalfjaarcorr(int jaarUitgave)
        {
            double inflatiefactor = 1.0;
            for (int jaar = m_settingFinancieel.JaarPrijspeil; jaar < jaarUitgave; jaar++)
            {
                inflatiefactor *= 1 + GetInflatieInKalJaar(jaar);
            }
            // Full years run from the price-level year up to but not including jaarUitgave. That
            // year adds only half its growth, taken as a square root, so 3% gives about 1.0149.
            inflatiefactor *= System.Math.Pow(1 + GetInflatieInKalJaar(jaarUitgave),0.5);
            return inflatiefactor;
        }

        public float GetInflatieInKalJaar(int kalJaar)
        {
            float inflatieInKalJaar;
            if (!m_inflatieFracties.TryGetValue(kalJaar, out inflatieInKalJaar))
                throw new Exception(String.Format(MUI.InflatieCorrectieCalculator_Error2, kalJaar));
            return inflatieInKalJaar;
        }
    }
}
