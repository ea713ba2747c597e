/*
 * Fills the NCW columns of one worksheet row from a cost item and one of its periods. It does this
 * by writing into m_excelSheet at row iRij, using the column-index fields m_iCol… of this class.
 * The cost item's KostenpostType picks which cells get values and which are blanked.
 * m_jaarTypeNCWrap picks whether year cells are written once or for both year kinds. The NCW cell
 * is coloured red whenever the calculation result is not calculatieSuccesvol.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.CommonLib;
using Renneno.RnB.Common;
using Renneno.RnB.OrmKentallen.CollectionClasses;
using Renneno.RnB.OrmKentallen.DatabaseSpecific;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.FactoryClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.RelationClasses;
using System.Drawing;

namespace Renneno.RnB.Tasks
{
    public partial class TaskOpstellenExcelRap : TaskBase
    {
        /// <summary>
        /// Writes the NCW columns for one period row of a cost item; the layout depends on the item
        /// type and on m_jaarTypeNCWrap. iRij is passed by ref but is only read here, so the
        /// caller's row counter is never advanced by this method. A cost item without periods
        /// (periode null) needs no NCW columns.
        /// </summary>
        private void WriteNCWkolommen(ref int iRij,
            Renneno.RnB.OrmRaming.EntityClasses.KostenPostEntity kostenPost,
            Renneno.RnB.OrmRaming.EntityClasses.KostenPeriodeEntity periode)
        {
            // When the NCW part of the report is switched off, no cell in the row is touched, so
            // the NCW columns keep whatever they already held.
            if (m_includeNCWrap == false || periode == null)
                return;

            // The stored integer is cast to the enum, so a value with no matching case falls
            // through to the throwing default branch.
            switch ((enmKostenpostType)kostenPost.KostenpostType)
            {
                case enmKostenpostType.standaardPost:

                    // With both year kinds requested, a recurring period fills four year cells:
                    // start and end for nazorgjaar and for kalenderjaar. A one-off period fills
                    // only the two start cells.
                    if (m_jaarTypeNCWrap == enmJaarTypeRapportage.zowelNazJrAlsKalJr)
                    {
                        // Year texts go through WriteExcelCellText as SetCellValue delegates
                        // rather than being assigned directly like the other cells below.
                        WriteExcelCellText(m_excelSheet.Cells[iRij, m_iColstartJaar1], new SetCellValue(() => periode.StartjaarTextRap(enmJaarTypeRapportage.nazorgjaar)));
                        WriteExcelCellText(m_excelSheet.Cells[iRij, m_iColstartJaar2], new SetCellValue(() => periode.StartjaarTextRap(enmJaarTypeRapportage.kalenderjaar)));

                        // A one-off (eenmalig) period has no end year, so its end-year cells are
                        // left unwritten rather than blanked.
                        if (periode.FreqType != (int)enmFreqType.eenmalig)
                        {
                            WriteExcelCellText(m_excelSheet.Cells[iRij, m_iColeindjaar1], new SetCellValue(() => periode.EindjaarTextRap(enmJaarTypeRapportage.nazorgjaar)));
                            WriteExcelCellText(m_excelSheet.Cells[iRij, m_iColeindjaar2], new SetCellValue(() => periode.EindjaarTextRap(enmJaarTypeRapportage.kalenderjaar)));
                        }
                    }
                    else
                    {
                        // With a single year kind, only the first start/end column pair is used,
                        // formatted for m_jaarTypeNCWrap itself.
                        WriteExcelCellText(m_excelSheet.Cells[iRij, m_iColstartJaar1], new SetCellValue(() => periode.StartjaarTextRap(m_jaarTypeNCWrap)));

                        if (periode.FreqType != (int)enmFreqType.eenmalig)
                        {
                            WriteExcelCellText(m_excelSheet.Cells[iRij, m_iColeindjaar1], new SetCellValue(() => periode.EindjaarTextRap(m_jaarTypeNCWrap)));
                        }
                    }

                    // Samenloop is read through periode.KostenPost, not the kostenPost argument,
                    // in all three branches.
                    m_excelSheet.Cells[iRij, m_iColkostenPerKeer] = periode.PrijsPerKeerText;
                    m_excelSheet.Cells[iRij, m_iColFrequentie] = periode.FrequentieText;
                    m_excelSheet.Cells[iRij, m_iColSamenloop] = periode.KostenPost.SamenloopText;
                    m_excelSheet.Cells[iRij, m_iColNCW] = periode.NCWCalcResultText;
                    m_excelSheet.Cells[iRij, m_iColNCWrel] = periode.NcwCalcResultRelText;            
                    // ToOle converts the .NET colour to the OLE colour integer that Excel's
                    // Font.Color expects; only the absolute NCW cell is recoloured, not the
                    // relative one.
                    if  (periode.NcwCalcResultTypeST != enmNCWcalcResultType.calculatieSuccesvol)
                        m_excelSheet.Cells[iRij, m_iColNCW].Font.Color = System.Drawing.ColorTranslator.ToOle(Color.Red); 
                    break;

                case enmKostenpostType.aggregatiePost:
                    // An aggregation item has no own year, price or frequency values, so those
                    // cells are explicitly emptied. The samenloop and NCW results still come from
                    // the period.
                    if (m_jaarTypeNCWrap == enmJaarTypeRapportage.zowelNazJrAlsKalJr)
                    {
                        m_excelSheet.Cells[iRij, m_iColstartJaar1] = "";
                        m_excelSheet.Cells[iRij, m_iColstartJaar2] = "";
                        m_excelSheet.Cells[iRij, m_iColeindjaar1] = "";
                        m_excelSheet.Cells[iRij, m_iColeindjaar2] = "";
                    }
                    else
                    {
                        m_excelSheet.Cells[iRij, m_iColstartJaar1] = "";
                        m_excelSheet.Cells[iRij, m_iColeindjaar1] = "";
                    }
                    // Blanking, unlike skipping, overwrites any earlier content in these cells.
                    m_excelSheet.Cells[iRij, m_iColkostenPerKeer] = "";
                    m_excelSheet.Cells[iRij, m_iColFrequentie] = "";
                    m_excelSheet.Cells[iRij, m_iColSamenloop] = periode.KostenPost.SamenloopText;
                    m_excelSheet.Cells[iRij, m_iColNCW] = periode.NCWCalcResultText;
                    m_excelSheet.Cells[iRij, m_iColNCWrel] = periode.NcwCalcResultRelText;
                    if (periode.NcwCalcResultTypeST != enmNCWcalcResultType.calculatieSuccesvol)
                        m_excelSheet.Cells[iRij, m_iColNCW].Font.Color = System.Drawing.ColorTranslator.ToOle(Color.Red);
                    break;

                // For this type only the first year pair is blanked, whatever m_jaarTypeNCWrap is.
                case enmKostenpostType.ncwPost:
                    m_excelSheet.Cells[iRij, m_iColstartJaar1] = "";
                    m_excelSheet.Cells[iRij, m_iColeindjaar1] = "";
                    m_excelSheet.Cells[iRij, m_iColkostenPerKeer] = "";
                    m_excelSheet.Cells[iRij, m_iColFrequentie] = "";
                    m_excelSheet.Cells[iRij, m_iColSamenloop] = periode.KostenPost.SamenloopText;
                    // Here the NCW figures and the red-font check use the cost item's own result,
                    // not the period's.
                    m_excelSheet.Cells[iRij, m_iColNCW] = kostenPost.NCWCalcResultText;

                    m_excelSheet.Cells[iRij, m_iColNCWrel] = kostenPost.NcwCalcResultRelText; 
                    if (kostenPost.NcwCalcResultTypeST != enmNCWcalcResultType.calculatieSuccesvol)
                        m_excelSheet.Cells[iRij, m_iColNCW].Font.Color = System.Drawing.ColorTranslator.ToOle(Color.Red);
                    break;

                // Any new KostenpostType value stops the whole report here until it is given a
                // case.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
