/*
 * Builds an Excel report for one cost group, driven by the options passed to Run. Run stores the
 * target path, the cost group and the report options in fields and derives the budget year range.
 * It then calls Validate and, only when that returns true, Execute. OnValidate checks the budget
 * year range, and OnExecute reports progress, recalculates NCW for the cost group through a
 * separate TaskBerekenenNcw, and returns the result of ExportToExcel. The column-index fields and
 * the dynamic Excel handles are shared state for the export.
 */
using System;
using System.Windows.Threading;
using System.IO;

using Renneno.CommonLib;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.LinqMetaData;
using Renneno.RnB.Common;


namespace Renneno.RnB.Tasks
{
    public partial class TaskOpstellenExcelRap : TaskBase
    {

        #region Class Definitions

        protected enum eJaarType
        {
            onbekend,
            alleenPostKental,
            alleenPostCalendar,
            UnchangedElseKental
        }

        protected enum eCaptionType
        {
            Calendar,
            Kental,
            CalendarNR
        }

        #endregion

        #region Constant Definitions

        const int DEFAULTFONTSIZE = 9;
        const int IndexEersteDatumkolom = 6;

        #endregion

        #region Member Variables

        private string m_legalFileName;
        
        //options
        private bool m_includeNCWrap;
        private bool m_includeBegrotingRap;
        private enmPrijsPeiltype m_prijspeilTypeBegrotingsRap;
        private enmJaarTypeRapportage m_jaarTypeNCWrap;

        // columns

        private int m_iColstartJaar1;
        private int m_iColeindjaar1;
        private int? m_iColstartJaar2;
        private int? m_iColeindjaar2;
        private int m_iColkostenPerKeer;
        private int m_iColFrequentie;
        private int m_iColSamenloop;
        private int m_iColNCW;
        private int m_iColNCWrel;
        private int m_iColLaatsteKentalColumn;
        private int m_iColEersteKentalColumn;
        private int m_iColEersteBegrotingsColumn;
        private int m_iColLaatsteBegrotingsColumn;

        /// <summary>
        /// Inclusive budget year range, set by Run only when the budget report is included;
        /// otherwise both keep their previous value, which is 0 on a new instance.
        /// </summary>
        private int m_jaarBegrotingStart;
        private int m_jaarBegrotingEind;

        // Excel handles
        dynamic m_excelApp;
        dynamic m_excelBook;
        dynamic m_excelSheet;
        dynamic m_excelBooks;

        // kostengroep
        private KostenGroepEntity m_rappKostengroep;

        #endregion

        #region TaskBase Overrides

        public override string TaskDescription
        {
            get
            {
                return Renneno.RnB.Common.MUI.TaskOpstellenExcelRap_TaskDescription;
            }
        }

        #endregion

        #region Page Constructors

        public TaskOpstellenExcelRap()
        {
        }

        public TaskOpstellenExcelRap(TaskThreadedRunCallbackDeleg callBackMethod, Dispatcher callingThreadDispatcher)
            : base(true, callBackMethod, callingThreadDispatcher)
        {
        }

        #endregion

        #region Private Methods

        #region Run Methods
        public bool Run
        (
            KostenGroepEntity kostengroep,
            string file,
            string dir,
            bool includeNCWrap,
            bool includeBegrotingRap,
            int? begrotingsNazJaarStart,
            int? aantalJaar,
            enmPrijsPeiltype prijspeilTypeBegrotingsRap,
            enmJaarTypeRapportage jaarTypeNCWrap
        )
        {
            // The file name is made legal before it is joined to the directory, so only the file
            // part is adjusted and the directory is used as given.
            m_legalFileName = Path.Combine(dir, ToolboxMisc.GetLegalFilename(file));

            m_rappKostengroep = kostengroep;
            m_prijspeilTypeBegrotingsRap = prijspeilTypeBegrotingsRap;
            m_jaarTypeNCWrap = jaarTypeNCWrap;

            m_includeNCWrap = includeNCWrap;
            m_includeBegrotingRap = includeBegrotingRap;

            // When the budget report is requested, both begrotingsNazJaarStart and aantalJaar must
            // have values; reading Value on a null one throws InvalidOperationException.
            if (m_includeBegrotingRap)
            {
                m_jaarBegrotingStart = begrotingsNazJaarStart.Value;
                // The end year is inclusive: a start of 3 with aantalJaar 5 gives 3 + 5 - 1 = 7,
                // covering years 3 to 7.
                m_jaarBegrotingEind = begrotingsNazJaarStart.Value + aantalJaar.Value - 1;
            }

            // The && short-circuits, so Execute never runs when validation fails.
            return Validate() && Execute();
        }

        #endregion

        protected override bool OnValidate(ref string errorTekst)
        {
            bool f = true;

            // Without the budget report nothing is checked and validation succeeds.
            if (m_includeBegrotingRap)
            {

                // The end year is only checked once the start lies in 1..ONEINDIGwaarde, so at
                // most one error text is set; for example, a start of 0 reports the start error
                // even if the end is also too high.
                if (m_jaarBegrotingStart < 1 || m_jaarBegrotingStart > Constants.ONEINDIGwaarde)
                {
                    errorTekst = string.Format(Renneno.RnB.Common.MUI.TaskOpstellenExcelRap_ValidatiefoutStartjaar1, 1, Constants.ONEINDIGwaarde);
                    f = false;
                }
                else
                    if (m_jaarBegrotingEind > Constants.ONEINDIGwaarde)
                    {
                        errorTekst = string.Format(Renneno.RnB.Common.MUI.TaskOpstellenExcelRap_ValidatiefoutStartjaar2, Constants.ONEINDIGwaarde);
                        f = false;
                    }
            }
            return f;
        }

        protected override bool OnExecute()
        {
            Progress(10);

            ExtraMessage("- " + Renneno.RnB.Common.MUI.TaskOpstellenExcelRap_HerberekenenNCW, 0);

            // The recalculation runs before ExportToExcel, and the outcome of OnExecute is the
            // export's return value alone.
            RecalcNCW();

            return ExportToExcel();
        }

        private void RecalcNCW()
        {
            var t = new TaskBerekenenNcw(true, (TaskThreadedRunCallbackDeleg)null, (Dispatcher)null);
            t.Run(m_rappKostengroep, true, true, null);
        }
        
        #endregion

    }
}
