/*
 * Builds the yearly cash-flow incidents of cost periods. Each incident carries three amounts: the
 * entered-price amount, that amount inflated to the calendar year of spending, and the amount at
 * the price level of the aftercare start year. Run stores the period or post, the inflation
 * calculator and the optional GevAnaInfo in fields and records an overload number, which OnExecute
 * uses to process either one period or every period of a post. Main rebuilds a period's incidents
 * according to the post type. Standard posts spread their frequency over the first-to-last
 * aftercare years, optionally rescaled by a frequency factor; aggregation posts first compute
 * their sub-posts through nested tasks and then evaluate a filled-in formula per year; NCW posts
 * get no incidents.
 */
using System;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.Tasks
{
    public class TaskBepaalCashflowIncidenten : TaskBase
    {
        /// <summary>
        /// Period processed by overload 1; overload 2 reads m_kostenPost instead, so only the field
        /// matching RunMethodOverload is used.
        /// </summary>
        private KostenPeriodeEntity m_kostenPeriode;
        private KostenPostEntity m_kostenPost;
        /// <summary>
        /// Supplies the inflation factors per calendar year and to the aftercare start year; it is
        /// passed unchanged to the nested tasks for sub-posts.
        /// </summary>
        private InflatieCorrectieCalculator m_inflCorrCalc;
        /// <summary>
        /// Raised for an aftercare year when the filled-in aggregation formula differs from the
        /// previous year's, with the year, the formula or error text, the result and an error flag;
        /// without a subscriber, formula errors throw instead.
        /// </summary>
        public event RnBAggrpostInfoEventHandler RnBAggrpostInfo;
        /// <summary>
        /// Optional settings of which only factorFreq is read here; when it has a value,
        /// standard-post frequencies are rescaled by ApplyFreqFactor. It is also passed on to
        /// sub-post tasks.
        /// </summary>
        private GevAnaInfo? m_gevAnaInfo;
        public TaskBepaalCashflowIncidenten(bool showUserInformer) : base(showUserInformer)
        {
        }
        public TaskBepaalCashflowIncidenten(TaskThreadedRunCallbackDeleg callBackMethod,
            System.Windows.Threading.Dispatcher callingThreadDispatcher) : base(false, callBackMethod, callingThreadDispatcher)
        {
        }
        public override string TaskDescription => MUI.TaskBepaalCashflowIncidenten_TaskDescription;

        /// <summary>
        /// Execute only runs when Validate succeeds, and OnValidate here always returns true.
        /// </summary>
        public bool Run(KostenPeriodeEntity kostenPeriode, InflatieCorrectieCalculator inflCorrCalc, GevAnaInfo? gevAnaInfo)
        {
            SetRunMethodOverload(1);
            m_inflCorrCalc = inflCorrCalc;
            m_kostenPeriode = kostenPeriode;
            m_gevAnaInfo = gevAnaInfo;
            return Validate() && Execute();
        }
        /// <summary>
        /// Nested tasks for the sub-posts of an aggregation post enter through this overload.
        /// </summary>
        public bool Run(KostenPostEntity kostenPost, InflatieCorrectieCalculator inflCorrCalc, GevAnaInfo? gevAnaInfo = null)
        {
            SetRunMethodOverload(2);
            m_inflCorrCalc = inflCorrCalc;
            m_kostenPost = kostenPost;
            m_gevAnaInfo = gevAnaInfo;
            return Validate() && Execute();
        }
        protected override bool OnValidate(ref string errorTekst)
        {
            return true;
        }
        protected override bool OnExecute()
        {
            switch (RunMethodOverload)
            {
                case 1:
                    Main(m_kostenPeriode);
                    break;
                case 2:
                    {
                        // Each period of the post is rebuilt independently, with the same
                        // calculator and GevAnaInfo.
                        foreach (KostenPeriodeEntity t in
                            m_kostenPost.KostenPeriode)
                        {
                            Main(t);
                        }
                        break;
                    }
                default:
                    throw new System.NotSupportedException();
            }
            return true;
        }
        private void Main(KostenPeriodeEntity kostenPeriode)
        {
            // Replaces any earlier incidents so that a rerun does not add to them; an invalid
            // period and an NCW post keep this empty collection.
            kostenPeriode.CashflowIncidenten = new CashflowIncidentcollectie();
            SettingFinancieelEntity settingFinancieel = kostenPeriode.GetSettingFinancieel();
            int aanvangjaarNcwcalc = settingFinancieel.AanvangsjaarNcwcalc;
            // Invalid input returns here, before the aftercare-start-year amounts are set, leaving
            // no incidents.
            if (!kostenPeriode.ValideerInvoer())
            {
                ExtraMessage($"    > {kostenPeriode.Naam}: {MUI.TaskBepaalCashflowIncidenten_ExtraMsg1}.",
                    1);
                return;
            }
            // Inclusive range of aftercare years with spending; aftercare year c maps to calendar
            // year AanvangsjaarNcwcalc + c - 1, so with start year S, year 3 gives KalJaar S + 2.
            int eerstenazorgjaar = kostenPeriode.NazorgjaarEersteUitgave();
            int laatstenazorgjaar = kostenPeriode.NazorgjaarLaatsteUitgave();
            switch ((enmKostenpostType)kostenPeriode.KostenPost.KostenpostType)
            {
                case enmKostenpostType.standaardPost:
                    {
                        CashflowIncident incident = null;
                        var freqType = (enmFreqType)kostenPeriode.FreqType;
                        int aantalKeerInJaar;
                        // A one-off cost has no repeat count, so 0 is used; the other types read
                        // FreqValue.Value, which throws when FreqValue is null.
                        if (freqType != enmFreqType.eenmalig)
                        {
                            // ReSharper disable once PossibleInvalidOperationException
                            aantalKeerInJaar = kostenPeriode.FreqValue.Value;
                        }
                        else
                        {
                            aantalKeerInJaar = 0;
                        }
                        // ApplyFreqFactor may change the frequency type as well as the count, so
                        // the switch below runs on the adjusted values.
                        if (m_gevAnaInfo?.factorFreq != null)
                        {
                            ApplyFreqFactor(kostenPeriode, ref freqType, ref aantalKeerInJaar);
                        }
                        switch (freqType)
                        {
                            case enmFreqType.jaarperkeer:
                                // Here the count is an interval in years: first year 3, last year
                                // 10 and interval 3 give incidents in years 3, 6 and 9, each
                                // holding one price per time.
                                for (int c = eerstenazorgjaar; c <= laatstenazorgjaar; c += aantalKeerInJaar)
                                {
                                    incident = new CashflowIncident {
                                        NazorgJaar = c,
                                        KalJaar = aanvangjaarNcwcalc + c - 1,
                                        AantalKeerInJaar = 1,
                                        JaarBedragPPinvoer = kostenPeriode.PrijsPerKeerInclSamenloop
                                    };
                                    // Inflates the entered-price amount to the price level of the
                                    // incident's own calendar year.
                                    incident.JaarBedragPPjaarVanUitgave = incident.JaarBedragPPinvoer *
                                                                          (decimal)m_inflCorrCalc.GetInflatiefactorInclHalfjaarcorr(incident.KalJaar);
                                    kostenPeriode.CashflowIncidenten.Add(incident);
                                }
                                break;
                            case enmFreqType.keerperjaar:
                                // One incident per aftercare year holding the count times the
                                // price: 4 times per year at 100 gives 400 every year.
                                for (int c = eerstenazorgjaar; c <= laatstenazorgjaar; c++)
                                {
                                    incident = new CashflowIncident {
                                        NazorgJaar = c,
                                        KalJaar = aanvangjaarNcwcalc + c - 1,
                                        AantalKeerInJaar = aantalKeerInJaar,
                                        JaarBedragPPinvoer = aantalKeerInJaar * kostenPeriode.PrijsPerKeerInclSamenloop
                                    };
                                    incident.JaarBedragPPjaarVanUitgave = incident.JaarBedragPPinvoer *
                                                                          (decimal)m_inflCorrCalc.GetInflatiefactorInclHalfjaarcorr(incident.KalJaar);
                                    kostenPeriode.CashflowIncidenten.Add(incident);
                                }
                                break;
                            case enmFreqType.eenmalig:
                                // A one-off cost yields a single incident in the first aftercare
                                // year, whatever the last year is.
                                incident = new CashflowIncident {
                                    NazorgJaar = eerstenazorgjaar,
                                    KalJaar = aanvangjaarNcwcalc + eerstenazorgjaar - 1,
                                    AantalKeerInJaar = 1,
                                    JaarBedragPPinvoer = kostenPeriode.PrijsPerKeerInclSamenloop
                                };
                                incident.JaarBedragPPjaarVanUitgave = incident.JaarBedragPPinvoer *
                                                                      (decimal)m_inflCorrCalc.GetInflatiefactorInclHalfjaarcorr(incident.KalJaar);
                                kostenPeriode.CashflowIncidenten.Add(incident);
                                break;
                            default:
                                throw new System.NotSupportedException();
                        }
                        break;
                    }
                case enmKostenpostType.aggregatiePost:
                    try
                    {
                        var aggrFormula = new AggrFormula();
                        // Fills kostenPeriode.DeelKostenposten, which both loops below read.
                        aggrFormula.DetermineDeelkostenposten(kostenPeriode);
                        if (m_gevAnaInfo?.factorFreq != null)
                        {
                            ExtraMessage(
                                $"   #  {kostenPeriode.Naam} {MUI.TaskBepaalCashflowIncidenten_ExtraMsg2}:",
                                3);
                        }
                        // The sub-posts' own incidents are computed before their yearly amounts
                        // are read below; the nested tasks get no RnBAggrpostInfo subscriber, so
                        // formula errors inside them throw.
                        foreach (KostenPostEntity deelpost in kostenPeriode.DeelKostenposten)
                        {
                            var task = new TaskBepaalCashflowIncidenten(ShowUserInformer);
                            task.Run(deelpost, m_inflCorrCalc, m_gevAnaInfo);
                        }
                        // These carry over between years: when a year's filled formula equals the
                        // previous one, it is not re-evaluated and cfRekenresult keeps its last
                        // value.
                        string sFormuleVorigeJaar = string.Empty;
                        decimal cfRekenresult = 0;
                        string errMsg = null;
                        for (int naZorgJaar = eerstenazorgjaar; naZorgJaar <= laatstenazorgjaar; naZorgJaar++)
                        {
                            // Maps each sub-post id to its entered-price amount for this year; the
                            // loop runs over Distinct sub-posts because Dictionary.Add throws on a
                            // repeated key.
                            var cfPerDeelpostIngevuld = new System.Collections.Generic.Dictionary<System.Guid, decimal>();
                            // ReSharper disable once UseObjectOrCollectionInitializer
                            #region aanvullen dictionary
                            
                            foreach (KostenPostEntity dpost in kostenPeriode.DeelKostenposten.Distinct())
                            {
                                decimal cfDeelpostBedrag = dpost.GetCashflowJaarbedragPPinvoer(naZorgJaar);
                                cfPerDeelpostIngevuld.Add(dpost.KostenPostId, cfDeelpostBedrag);
                            }
                            #endregion
                            string sFormuleIngevuld = aggrFormula.GetFormulaIngevuld(kostenPeriode, cfPerDeelpostIngevuld);
                            if (System.String.CompareOrdinal(sFormuleVorigeJaar, sFormuleIngevuld) != 0)
                            {
                                // Failure comes back through errMsg; with a subscriber, the error
                                // is only reported and the year continues with the cfRekenresult
                                // returned.
                                aggrFormula.EvalFormula(sFormuleIngevuld, out cfRekenresult, out errMsg);
                                if (RnBAggrpostInfo != null)
                                {
                                    if (errMsg != null)
                                    {
                                        RnBAggrpostInfo(naZorgJaar, errMsg, cfRekenresult, true);
                                    }
                                    else
                                    {
                                        RnBAggrpostInfo(naZorgJaar, sFormuleIngevuld,
                                            cfRekenresult, false);
                                    }
                                }
                                else
                                {
                                    if (errMsg != null)
                                    {
                                        throw new RnBExceptionAggrFormule(
                                            string.Format(MUI.TaskBepaalCashflowIncidenten_ExtraMsg3, kostenPeriode.Naam, "\n\n ", errMsg));
                                    }
                                }
                                // Stored only after an evaluation, so an identical formula next
                                // year reuses this result and raises no event.
                                sFormuleVorigeJaar = sFormuleIngevuld;
                            }
                            // Years whose result is zero get no incident, so the aggregation
                            // incidents can have gaps.
                            if (cfRekenresult != 0)
                            {
                            var incident = new CashflowIncident {
                                NazorgJaar = naZorgJaar,
                                KalJaar = aanvangjaarNcwcalc + naZorgJaar - 1,
                                AantalKeerInJaar = 1,
                                JaarBedragPPinvoer = cfRekenresult
                            };
                                incident.JaarBedragPPjaarVanUitgave = incident.JaarBedragPPinvoer *
                                                                      (decimal)m_inflCorrCalc.GetInflatiefactorInclHalfjaarcorr(incident.KalJaar);
                                kostenPeriode.CashflowIncidenten.Add(incident);
                            }
                        }
                    }
                    catch (System.Exception x)
                    {
                        // Any failure, including the formula exception above and failures in
                        // sub-post tasks, is rethrown as RnBExceptionAggrFormule naming the post
                        // and carrying the inner message.
                        throw new RnBExceptionAggrFormule(string.Format(MUI.TaskBepaalCashflowIncidenten_FoutInDeelpost, kostenPeriode.KostenPost) + ":\n\n" + x.Message);
                    }
                    break;
                case enmKostenpostType.ncwPost:
                    // NCW posts carry an entered NCW value instead of a cash flow, so they keep an
                    // empty incident list.
                    break;
                default:
                    throw new System.NotSupportedException();
            }
            // The entered price is also raised to the price level of the aftercare start year,
            // with the one factor from the entered price level's year to that year.
            foreach (CashflowIncident incident in kostenPeriode.CashflowIncidenten)
                incident.JaarBedragPPjaarAanvangNazorg = incident.JaarBedragPPinvoer * (decimal)m_inflCorrCalc.GetInflCorrFactorJaarPPnaarJaarAN();
        }
        /// <summary>
        /// Rescales the frequency by factorFreq, switching between years-per-time and
        /// times-per-year when the scaled value falls below 1, and logs the conversion; one-off
        /// costs are left unchanged.
        /// </summary>
        private void ApplyFreqFactor(KostenPeriodeEntity kostenPeriode, ref enmFreqType freqType, ref int freqValue)
        {
            float rate = m_gevAnaInfo.Value.factorFreq.Value;
            switch (freqType)
            {
                case enmFreqType.jaarperkeer:
                    ExtraMessage("   # " + string.Format(MUI.TaskBepaalCashflowIncidenten_ExtraMsg4, kostenPeriode.Naam), 3);
                    // Every 5 years at rate 2 becomes every Round(2.5) = 2 years, because
                    // Math.Round rounds midpoints to even; every 1 year at rate 4 gives 0.25 < 1,
                    // so it becomes Round(4/1) = 4 times per year.
                    if (freqValue / rate < 1)
                    {
                        freqType = enmFreqType.keerperjaar;
                        freqValue = (int)System.Math.Round(rate / (float)freqValue, 0);
                        ExtraMessage($@"   #   " + string.Format(MUI.TaskBepaalCashflowIncidenten_ExtraMsg5, kostenPeriode.FreqValue, rate, rate / kostenPeriode.FreqValue, freqValue) + string.Empty, 3);
                    }
                    else
                    {
                        freqValue = (int)System.Math.Round(freqValue / rate, 0);
                        ExtraMessage($@"   #   " + string.Format(MUI.TaskBepaalCashflowIncidenten_ExtraMsg6, kostenPeriode.FreqValue, rate, kostenPeriode.FreqValue / rate, freqValue) + string.Empty, 3);
                    }
                    break;
                case enmFreqType.keerperjaar:
                    // 2 times per year at rate 0.25 gives 0.5 < 1, so it becomes once every
                    // Round(1/0.5) = 2 years; 3 times at rate 2 becomes 6 times per year.
                    if (freqValue * rate < 1)
                    {
                        freqType = enmFreqType.jaarperkeer;
                        freqValue = (int)System.Math.Round(1 / (freqValue * rate), 0);
                        ExtraMessage($@"   #   " + string.Format(MUI.TaskBepaalCashflowIncidenten_ExtraMsg7, kostenPeriode.FreqValue, rate, 1 / (float?)(kostenPeriode.FreqValue * rate), freqValue) + string.Empty, 3);
                    }
                    else
                    {
                        freqValue = (int)System.Math.Round(freqValue * rate, 0);
                        ExtraMessage($@"   #   " + string.Format(MUI.TaskBepaalCashflowIncidenten_ExtraMsg8, kostenPeriode.FreqValue, rate, kostenPeriode.FreqValue * rate, freqValue) + string.Empty, 3);
                    }
                    break;
                // Only jaarperkeer, keerperjaar and eenmalig are handled; any other value throws.
                default:
                    throw new System.NotSupportedException();
                case enmFreqType.eenmalig:
                    break;
            }
        }
    }
}
