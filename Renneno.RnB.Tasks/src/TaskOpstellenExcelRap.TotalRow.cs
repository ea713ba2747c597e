/*
 * Writes one total row into the Excel sheet for a cost post or cost group result. It styles the
 * row's label, top border and font by the result's type. It can also add NCW result columns, then
 * hands the budget columns to WriteBegrotingsKolommen. The sheet, the column indexes and the NCW
 * flag are fields shared across the partial class.
 */
using System;
using System.Drawing;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.RelationClasses;

namespace Renneno.RnB.Tasks
{
    public partial class TaskOpstellenExcelRap : TaskBase
    {
        /// <summary>
        /// Schrijft een totaalregel, voor KostenGroep, Kostenpost, etc..
        /// </summary>
        private void WriteTotalRow(ref int iRij, INCWResult incwResult, int kolomIndex)
        {
            // iRij is passed by ref, so the caller's row counter moves on to the total row and
            // stays there.
            iRij++;
            // The border runs to the rightmost of the ratio and budget columns; for example,
            // columns 9 and 12 give 12.
            int iColEnd = Math.Max(m_iColLaatsteKentalColumn, m_iColLaatsteBegrotingsColumn);
            // Borders[8] = xlEdgeTop
            dynamic topBorder = m_excelSheet.Range[m_excelSheet.Cells[iRij, kolomIndex], m_excelSheet.Cells[iRij, iColEnd]].Borders[8];
            // The colour is set for every result type, but a result that is neither type gets no
            // line style or label.
            topBorder.Color = Color.Black.ToArgb();
            if (incwResult is KostenPostEntity)
            {
                // 1 = xlContinuous
                topBorder.LineStyle = 1;
                m_excelSheet.Cells[iRij, kolomIndex] = MUI.Subtotaal.ToLower();
                m_excelSheet.Cells[iRij, 1].EntireRow.Font.Size = 8;
                m_excelSheet.Cells[iRij, 1].EntireRow.Font.Bold = true;
            }
            else if (incwResult is KostenGroepEntity)
            {
                // A project group gets the uppercase grand total with a double border, while other
                // groups get a subtotal labelled with their name.
                if (((KostenGroepEntity)incwResult).IsProject)
                {
                    // -4119 = xlDouble
                    topBorder.LineStyle = -4119;
                    m_excelSheet.Cells[iRij, kolomIndex] = MUI.Totaal.ToUpper();
                    m_excelSheet.Cells[iRij, 1].EntireRow.Font.Bold = true;
                }
                else
                {
                    // 1 = xlContinuous
                    topBorder.LineStyle = 1;
                    m_excelSheet.Cells[iRij, kolomIndex] = MUI.Subtotaal.ToUpper() + " " + ((KostenGroepEntity)incwResult).Naam;
                    // Bold is set to false explicitly, so group subtotals look different from post
                    // subtotals and project totals.
                    m_excelSheet.Cells[iRij, 1].EntireRow.Font.Bold = false;
                }
            }
            if (m_includeNCWrap)
            {
                m_excelSheet.Cells[iRij, m_iColNCW] = incwResult.NCWCalcResultText;
                m_excelSheet.Cells[iRij, m_iColNCWrel] = incwResult.NcwCalcResultRelText;

                // Any result type other than calculatieSuccesvol is shown in red; the text is
                // still written.
                if (incwResult.NcwCalcResultTypeST != enmNCWcalcResultType.calculatieSuccesvol)
                    m_excelSheet.Cells[iRij, m_iColNCW].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
            }
            // Budget columns are filled after the label for every result type.
            WriteBegrotingsKolommen(iRij, incwResult);
        }
    }
}
