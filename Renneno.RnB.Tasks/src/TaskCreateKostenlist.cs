/*
 * Builds a flat list of display rows for one cost group: one row per cost period or cost post,
 * optional rows for child groups, and a closing total row. Run stores the group and two flags in
 * fields, then calls Validate and Execute of the task base. OnExecute fills m_kostenlist, using
 * the recursive AddKostenposten for the posts. Before adding the total row, the task thread blocks
 * on the calling dispatcher so that an image gets loaded on the GUI thread. KostenListRow holds
 * the texts and NCW values for each row and looks up its image from its entity on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.Tasks
{
    /// <summary>
    /// Task that turns one cost group into rows; its state lives in the four fields at the end of
    /// the class, and each Run call overwrites it.
    /// </summary>
    public class TaskCreateKostenlist : TaskBase
    {
        public TaskCreateKostenlist()
            : base(false) { }

        public TaskCreateKostenlist(bool showUserInformer, TaskThreadedRunCallbackDeleg callBackMethod, System.Windows.Threading.Dispatcher callingThreadDispatcher)
            : base(showUserInformer, callBackMethod, callingThreadDispatcher) { }

        #region Abstracte member-implementaties

        /// <summary>
        /// Alias voor de resource-string TaskCreateKostenlist_TaskDescription.
        /// </summary>
        public override string TaskDescription
        {
            get { return MUI.TaskCreateKostenlist_TaskDescription; }
        }

        #endregion Abstracte member-implementaties




        #region ReadOnly properties

        /// <summary>
        /// Retourneert de kostenlijst als er resultaat is.
        /// </summary>
        public List<KostenListRow> Result
        {
            // Is null until OnExecute has run once; every execution replaces it with a new list
            // instead of appending to the old one.
            get { return m_kostenlist; }
        }

        #endregion ReadOnly properties




        #region Publieke methode

        /// <summary>
        /// Publieke methode om de task uit te voeren.
        /// </summary>
        /// <param name="displayedKostenGroep"></param>
        /// <param name="includeAllChildKostenposten"></param>
        /// <param name="sortOnNCW"></param>
        /// <returns>Bij succes true en bij mislukking false.</returns>
        public bool Run(KostenGroepEntity displayedKostenGroep, bool includeAllChildKostenposten, bool sortOnNCW)
        {
            SetRunMethodOverload(1);

            // The fields must be set before Validate and Execute, because OnExecute reads them
            // rather than taking parameters.
            m_includeAllChildKostenposten = includeAllChildKostenposten;
            m_displayedKostenGroep = displayedKostenGroep;
            m_sortOnNCW = sortOnNCW;
            // The && short-circuits, so Execute is skipped whenever Validate returns false.
            return Validate() && Execute();
        }

        #endregion Publieke methoden




        #region Interne methoden

        /// <summary>
        /// Accepts any input, including a null group; OnExecute handles null by producing an empty
        /// list.
        /// </summary>
        protected override bool OnValidate(ref string errorTekst)
        {
            return true;
        }

        protected override bool OnExecute()
        {
            // Vul de kostenlist
            m_kostenlist = new List<KostenListRow>();
            // With a null group no rows are added, so Result is an empty list and the sort step
            // below still runs on it.
            if (m_displayedKostenGroep != null)
            {
                // Only the displayed group's posts are ordered here; posts of child groups are
                // visited in their existing order. Child groups get one summary row each only when
                // includeAllChildKostenposten is false; otherwise their posts are flattened into
                // the list by AddKostenposten instead.
                m_displayedKostenGroep.KostenPost.SortOnSortNr();

                // Voeg de child-kostengroepen toe
                if (m_includeAllChildKostenposten == false)
                    foreach (var kg in m_displayedKostenGroep.KostenGroepChildren)
                        m_kostenlist.Add(new KostenListRow()
                        {
                            Entity = kg,
                            Naam = kg.Naam.Coerce(),
                            PeriodeText = string.Empty,
                            PrijsPerKeerText = string.Empty,
                            FrequentieText = string.Empty,
                            NCWcalcResult = kg.NcwcalcResult,
                            NCWcalcResultText = kg.NCWCalcResultText,
                            NCWcalcResultRelText = kg.NcwCalcResultRelText,
                            NCWCalcResultIsValid = ((enmNCWcalcResultType)kg.NcwCalcResultTypeST == enmNCWcalcResultType.calculatieSuccesvol),
                            SamenloopText = string.Empty
                        });




                // Haal de kostenposten op
                AddKostenposten(m_displayedKostenGroep);




                // Trigger even de imagebroker om te zorgen dat alle plaatjes geladen zijn, want het GUI-thread gaat zo TaskImageBroker.GetBitmapImage() aanroepen.
                // Dit zou eerst tot stoornis leiden doordat het gui-thread onderaan moet staan te wachten tot het andere thread klaar is. Immers, die laadt alle plaatjes
                // bij 1 tegelijk. En de eerste gui-aanroep zou dat af moeten wachten voordat die het eerste plaatje zou kunnen laden.
                CallingThreadDispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)(() => TaskImageBroker.GetImage2("cross.png")));




                // Voeg totaalrij toe
                m_kostenlist.Add(
                    new KostenListRow() 
                    { 
                        IsTotaalRij = true, 
                        Entity = m_displayedKostenGroep,
                        Naam = MUI.Totaal.ToUpper() + " " + m_displayedKostenGroep.Naam.Coerce().ToUpper(),
                        PeriodeText = string.Empty,
                        PrijsPerKeerText = string.Empty,
                        FrequentieText = string.Empty,
                        NCWcalcResult = m_displayedKostenGroep.NcwcalcResult,
                        NCWcalcResultText = m_displayedKostenGroep.NCWCalcResultText,
                        NCWcalcResultRelText = m_displayedKostenGroep.NcwCalcResultRelText,
                        NCWCalcResultIsValid = ((enmNCWcalcResultType)m_displayedKostenGroep.NcwCalcResultTypeST == enmNCWcalcResultType.calculatieSuccesvol),
                        SamenloopText = string.Empty
                    }
                );

            }




            // Doen zijn sortering
            if (m_sortOnNCW)
            {
                // The sort is set on the WPF default view of the list, not on the list itself, so
                // m_kostenlist keeps its insertion order and only bindings that use that default
                // view see rows by NCW, highest first.
                var src = System.Windows.Data.CollectionViewSource.GetDefaultView(this.m_kostenlist);
                // Clearing first prevents earlier sort descriptions on the same shared default
                // view from stacking with this one.
                src.SortDescriptions.Clear();
                SortDescription sd = new SortDescription("NCWcalcResult", ListSortDirection.Descending);
                src.SortDescriptions.Add(sd);
                src.Refresh();
            }




            // Always reports success; a post of an unknown type throws inside AddKostenposten
            // instead of returning false.
            return true;
        }

        /// <summary>
        /// Appends rows for the group's posts in post order, then recurses depth-first into child
        /// groups when includeAllChildKostenposten is set. For a group with posts A and B and a
        /// child with post C, the order is A, B, C.
        /// </summary>
        private void AddKostenposten(KostenGroepEntity kostenGroep)
        {
            foreach (var kostenpost in kostenGroep.KostenPost)
            {
                // The post type decides the row shape: one row per period for aggregation and
                // standard posts, and a single row for an NCW post.
                switch ((enmKostenpostType)kostenpost.KostenpostType)
                {
                    // Aggregation rows leave price per time and frequency empty; only the standard
                    // case below fills them.
                    case enmKostenpostType.aggregatiePost:
                        kostenpost.KostenPeriode.SortOnSortNr();
                        for (int iPeriode = 0; iPeriode < kostenpost.KostenPeriode.Count; iPeriode++)
                        {
                            var periode = kostenpost.KostenPeriode[iPeriode];
                            // The name appears only on the first period row, so that grouped
                            // periods read as one block. A post with three periods gives the name,
                            // then empty, then empty. When sorting by NCW the rows get separated,
                            // so each row carries the name.
                            m_kostenlist.Add(new KostenListRow()
                            {
                                Entity = periode,
                                Naam = (iPeriode == 0 || m_sortOnNCW) ? periode.KostenPost.Naam.Coerce() : string.Empty,
                                PeriodeText = periode.PeriodeText,
                                PrijsPerKeerText = string.Empty,
                                FrequentieText = string.Empty,
                                NCWcalcResult = periode.NcwcalcResult,
                                NCWcalcResultText = periode.NCWCalcResultText,
                                NCWcalcResultRelText = periode.NcwCalcResultRelText,
                                NCWCalcResultIsValid = (periode.NcwCalcResultTypeST == (enmNCWcalcResultType)enmNCWcalcResultType.calculatieSuccesvol),
                                SamenloopText = periode.KostenPost.SamenloopText
                            });
                        }
                        break;

                    // Periods are sorted by their sort number first so that iPeriode 0 is the row
                    // that carries the name.
                    case enmKostenpostType.standaardPost:
                        kostenpost.KostenPeriode.SortOnSortNr();
                        for (int iPeriode = 0; iPeriode < kostenpost.KostenPeriode.Count; iPeriode++)
                        {
                            var periode = kostenpost.KostenPeriode[iPeriode];
                            m_kostenlist.Add(new KostenListRow()
                            {
                                Entity = periode,
                                Naam = (iPeriode == 0 || m_sortOnNCW) ? periode.KostenPost.Naam.Coerce() : string.Empty,
                                PeriodeText = periode.PeriodeText,
                                PrijsPerKeerText = periode.PrijsPerKeerText,
                                FrequentieText = periode.FrequentieText,
                                NCWcalcResult = periode.NcwcalcResult,
                                NCWcalcResultText = periode.NCWCalcResultText,
                                NCWcalcResultRelText = periode.NcwCalcResultRelText,
                                NCWCalcResultIsValid = (periode.NcwCalcResultTypeST == (enmNCWcalcResultType)enmNCWcalcResultType.calculatieSuccesvol),
                                SamenloopText = periode.KostenPost.SamenloopText
                            });
                        }
                        break;

                    // An NCW post has no periods, so its row points at the post itself and uses
                    // the post's own NCW values.
                    case enmKostenpostType.ncwPost:
                        m_kostenlist.Add(new KostenListRow()
                        {
                            Entity = kostenpost,
                            Naam = kostenpost.Naam.Coerce(),
                            PeriodeText = string.Empty,
                            PrijsPerKeerText = string.Empty,
                            FrequentieText = string.Empty,
                            NCWcalcResult = kostenpost.NcwcalcResult,
                            NCWcalcResultText = kostenpost.NCWCalcResultText,
                            NCWcalcResultRelText = kostenpost.NcwCalcResultRelText,
                            NCWCalcResultIsValid = (kostenpost.NcwCalcResultTypeST == (enmNCWcalcResultType)enmNCWcalcResultType.calculatieSuccesvol),
                            SamenloopText = kostenpost.SamenloopText
                        });
                        break;

                    // Any other type value aborts the whole run, leaving m_kostenlist with the
                    // rows added so far.
                    default:
                        throw new NotImplementedException();
                }
            }




            // Als dit de list is van de allerhoogste kostengroepsparent en er moeten daarvan ook childs mee, vul dan ook de childs.
            if (m_includeAllChildKostenposten)
                foreach (var child in kostenGroep.KostenGroepChildren)
                    AddKostenposten(child);
        }

        #endregion Interne methoden


        bool m_includeAllChildKostenposten;
        List<KostenListRow> m_kostenlist;
        /// <summary>
        /// May be null; Run takes it unchecked.
        /// </summary>
        KostenGroepEntity m_displayedKostenGroep; // Althans: De hoogste parent ervan.
        bool m_sortOnNCW;
    }

    /// <summary>
    /// One display row; Entity is the period, post or group the row was built from, and the total
    /// row points at the displayed group.
    /// </summary>
    public class KostenListRow
    {
        public SD.LLBLGen.Pro.ORMSupportClasses.EntityBase Entity
        {
            get { return m_entity; }
            set { m_entity = value; }
        }

        public bool IsTotaalRij { get; set; }

        /// <summary>
        /// Not stored; every read asks TaskImageBroker again for the current entity's image.
        /// </summary>
        public BitmapImage Img { get { return TaskImageBroker.GetBitmapImage(m_entity); } }
        public string Naam { get; set; }

        // Periode
        public string PeriodeText { get; set; }
        // Kosten per keer
        public string PrijsPerKeerText { get; set; }
        // Frequentie
        public string FrequentieText { get; set; }

        // NCW
        public decimal? NCWcalcResult { get; set; }
        public string NCWcalcResultText { get; set; }
        public string NCWcalcResultRelText { get; set; }
        /// <summary>
        /// True only when the result type equals calculatieSuccesvol; any other type gives false.
        /// </summary>
        public bool NCWCalcResultIsValid { get; set; }

        // Samenloop/opschoning
        public string SamenloopText { get; set; }
        
        // In een gevoeligheidsanalyse
        public string GevAnaScenario { get; set; }
        /// <summary>
        /// These sensitivity-analysis fields are never set by TaskCreateKostenlist, so they keep
        /// their defaults unless other code fills them.
        /// </summary>
        public decimal? GevAnaNCWcalcResult { get; set; }
        public string GevAnaNCWcalcResultText { get; set; }
        public string GevAnaNCWcalcResultRelText { get; set; }

        // Bij de grafiek in de gevoeligheidsanalyse
        public decimal GevAnaToenameNCWEuro
        {
            get { return m_gevAnaToenameNCWEuro; }
            set { m_gevAnaToenameNCWEuro = value; }
        }
        /// <summary>
        /// Magnitude for the chart, independent of direction: a change of -1200 gives 1200, and 800
        /// stays 800.
        /// </summary>
        public decimal GevAnaToenameNCWEuroABS { get { return Math.Abs(m_gevAnaToenameNCWEuro); } }
        public float GevAnaToenameNCWproc { get; set; }




        /// <summary>
        /// Builds a predicate, for example for List.Find, that matches rows built from the very
        /// same entity object as r1.
        /// </summary>
        public static Predicate<KostenListRow> FindByRefPredicate(Renneno.RnB.Tasks.KostenListRow r1)
        {
            // Reference equality: two separately loaded entity instances for the same record do
            // not match, while two rows sharing one instance do, whatever their other fields hold.
            return new Predicate<KostenListRow>(r2 => object.ReferenceEquals(r1.Entity, r2.Entity));
        }
        SD.LLBLGen.Pro.ORMSupportClasses.EntityBase m_entity;

        decimal m_gevAnaToenameNCWEuro;
    }

    /// <summary>
    /// Extension form of MultilingualExtender.Coerce, as the rows call it on a name.
    /// </summary>
    internal static class CoerceExtension
    {
        /// <summary>
        /// Lets the row code write name.Coerce() and passes the string straight to
        /// MultilingualExtender.Coerce.
        /// </summary>
        public static string Coerce(this string s) => MultilingualExtender.Coerce(s);
    }
}
