/*
 * Writes the header block of an Excel report sheet for the NCW part, the budget part, or both,
 * depending on two flags. It fills a title row, a cost-group name row, a row about amounts, and a
 * row of column headings. Column positions come from fields set elsewhere in the class. The
 * caller's row counter advances through the ref parameter.
 */
using System;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.DatabaseSpecific;
using Renneno.RnB.OrmRaming.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.CommonLib;
using Renneno.RnB.Common;

namespace Renneno.RnB.Tasks
{
    public partial class TaskOpstellenExcelRap : TaskBase
    {
        /// <summary>
        /// On return, iRij points at the column-heading row itself, since it is only incremented
        /// after the first three rows, so the caller must advance past it.
        /// </summary>
        private void WriteMainHeaderRij(ref int iRij)
        {
            // Only the title row is made bold; font size steps down from 11 to 10 to 8 over the
            // first three rows.
            m_excelSheet.Cells[iRij, 1].EntireRow.Font.Bold = true;
            m_excelSheet.Cells[iRij, 1].EntireRow.Font.Size = 11;
            // With both parts, budget texts start at the first budget column; with budget only,
            // they use column 1. With no budget part the value stays 0, but every write that uses
            // it is guarded by m_includeBegrotingRap.
            int intKolomEindePeriodeOpENCQuestionDateColumn = 0;
            if (m_includeNCWrap && m_includeBegrotingRap)
                intKolomEindePeriodeOpENCQuestionDateColumn = m_iColEersteBegrotingsColumn;
            else if (!m_includeNCWrap && m_includeBegrotingRap)
                intKolomEindePeriodeOpENCQuestionDateColumn = 1;
            if (m_includeNCWrap)
                m_excelSheet.Cells[iRij, 1] = MUI.TaskOpstellenExcelRap_RapportageNCW;
            if (m_includeBegrotingRap)
                m_excelSheet.Cells[iRij, intKolomEindePeriodeOpENCQuestionDateColumn] = MUI.TaskOpstellenExcelRap_RapportageBegroting;
            iRij++;

            m_excelSheet.Cells[iRij, 1].EntireRow.Font.Size = 10;
            if (m_includeNCWrap)
                m_excelSheet.Cells[iRij, 1] = m_rappKostengroep.Naam;
            if (m_includeBegrotingRap)
                m_excelSheet.Cells[iRij, intKolomEindePeriodeOpENCQuestionDateColumn] = m_rappKostengroep.Naam;
            iRij++;

            m_excelSheet.Cells[iRij, 1].EntireRow.Font.Size = 8;
            if (m_includeNCWrap)
                m_excelSheet.Cells[iRij, 1] = MUI.TaskOpstellenExcelRap_AlleBedragenZijn + " " + MUI.exbtw;
            if (m_includeBegrotingRap)
                m_excelSheet.Cells[iRij, intKolomEindePeriodeOpENCQuestionDateColumn] = GetPrijspeilInfoText();
            iRij++;

            if (m_includeNCWrap)
            {
                // Reports of both year kinds show start and end as aftercare year and as calendar
                // year, so they need the second pair of columns.
                if (m_jaarTypeNCWrap == enmJaarTypeRapportage.zowelNazJrAlsKalJr)
                {
                    m_excelSheet.Cells[iRij, m_iColstartJaar1] = MUI.Start + " (" + MUI.nazorgjaarAbbr + ")";
                    m_excelSheet.Cells[iRij, m_iColstartJaar2] = MUI.Start + " (" + MUI.kaljaarAbbr + ")";
                    m_excelSheet.Cells[iRij, m_iColeindjaar1] = MUI.Eind + " (" + MUI.nazorgjaarAbbr + ")";
                    m_excelSheet.Cells[iRij, m_iColeindjaar2] = MUI.Eind + " (" + MUI.kaljaarAbbr + ")";
                }
                else
                {
                    m_excelSheet.Cells[iRij, m_iColstartJaar1] = MUI.Start;
                    m_excelSheet.Cells[iRij, m_iColeindjaar1] = MUI.Eind;
                }
                // These headings are written for both year kinds.
                m_excelSheet.Cells[iRij, m_iColkostenPerKeer] = MUI.KostenPerKeer2;
                m_excelSheet.Cells[iRij, m_iColFrequentie] = MUI.Frequentie;
                m_excelSheet.Cells[iRij, m_iColSamenloop] = MUI.Samenloop;
                m_excelSheet.Cells[iRij, m_iColNCW] = MUI.NCWabbr + " (€)";
                m_excelSheet.Cells[iRij, m_iColNCWrel] = MUI.NCWabbr + " (%)";
            }
            if (m_includeBegrotingRap)
            {
                try
                {
                    ExtraMessage(MUI.TaskOpstellenExcelRap_ExtraMsgAanmakenExcelkolommen);
                    for (int iJaar = m_jaarBegrotingStart; iJaar <= m_jaarBegrotingEind; iJaar++)
                    {
                        // The column offset iJaar - m_jaarBegrotingStart puts the first budget
                        // year in the first budget column. Each heading pairs the year number with
                        // a calendar year; for example, AanvangsjaarNcwcalc 2010 and iJaar 3 give
                        // "3 (2012)".
                        m_excelSheet.Cells[iRij, m_iColEersteBegrotingsColumn + iJaar - m_jaarBegrotingStart] = String.Format("{0} ({1})", iJaar, m_rappKostengroep.SettingFinancieel[0].AanvangsjaarNcwcalc + iJaar - 1);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is reported as an error message and not rethrown, so the
                    // header may be left partly filled.
                    ExtraMessage(MUI.TaskOpstellenExcelRap_KolomcountOverflowError + " " + ex.Message, enmExtraMessageType.Error);
                }
            }
        }
    }
}
