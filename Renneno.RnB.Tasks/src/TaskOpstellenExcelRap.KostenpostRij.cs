/*
 * Writes one cost item into the Excel sheet row by row and moves the shared row counter iRij,
 * passed by reference, past what it wrote. The column is set by how deep the item's group sits
 * below m_rappKostengroep. An item with no periods gets only the NC-W call with a null period. An
 * unphased item must have exactly one period, and its NC-W and budget columns go on one row. A
 * phased item gets a small italic row per sorted period, then a total row and a half-height spacer
 * row.
 */
using System;
using System.Drawing;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.Tasks
{
    public partial class TaskOpstellenExcelRap : TaskBase
    {
        private void WriteKostenpostRij(ref int iRij, KostenPostEntity kostenPost)
        {
            // de juiste kolom bepalen.
            int iKolom = kostenPost.KostenGroep.GetAfstandTotAanParent(m_rappKostengroep) + 2;

            if (kostenPost.IsGefaseerd)
            {
                // bepaal de cel van de cel waarop we gaan schrijven
                if (IsCelLeeg(iRij, iKolom))
                {
                    // If the current cell is empty, the next row becomes a half-height spacer and
                    // the name goes on the row below it.
                    iRij++;
                    m_excelSheet.Cells[iRij, iKolom].EntireRow.RowHeight = (double)(m_excelSheet.Cells[iRij, iKolom].EntireRow.RowHeight) / 2;
                }
                iRij++;
                m_excelSheet.Cells[iRij, iKolom] = kostenPost.Naam;
            }
            else
            {
                // gelijk de naam er in zetten
                iRij++;
                m_excelSheet.Cells[iRij, iKolom] = kostenPost.Naam;
            }

            ExtraMessage(String.Format("- " + MUI.TaskOpstellenExcelRap_ExtraMsgWegschrijvenRij, iRij, kostenPost), 0);

            if (kostenPost.KostenPeriode.Count == 0)
            {
                // kostenpost met begroting uit projectkostenoverzicht (geen NC-W kolommen nodig)
                WriteNCWkolommen(ref iRij, kostenPost, null);
                return;
            }

            // kostenpost met begroting uit classificatie (NC-W kolommen nodig)
            if (!kostenPost.IsGefaseerd)
            {
                // Any other count throws and stops the report.
                if (kostenPost.KostenPeriode.Count != 1)
                    throw new Exception(String.Format(MUI.TaskOpstellenExcelRap_ErrorFaseringKostenpost, kostenPost));

                WriteNCWkolommen(ref iRij, kostenPost, kostenPost.KostenPeriode[0]);

                // Uses the row that WriteNCWkolommen left in iRij.
                WriteBegrotingsKolommen(iRij, kostenPost.KostenPeriode[0]);
                return;
            }

            // Sorting puts the phase rows in SortNr order.
            kostenPost.KostenPeriode.SortOnSortNr();

            // gefaseerde kostenpost (NC-W-begroting uit Fasering)
            foreach (KostenPeriodeEntity periode in kostenPost.KostenPeriode)
            {
                iRij++;

                // Column 1 only serves to reach the whole row, which is set to italic 8pt to mark
                // it as a phase row.
                m_excelSheet.Cells[iRij, 1].EntireRow.Font.Italic = true;
                m_excelSheet.Cells[iRij, 1].EntireRow.Font.Size = 8;
                m_excelSheet.Cells[iRij, iKolom] = "▪ " + periode.GetFase().MultilingualExtender.Naam;

                WriteNCWkolommen(ref iRij, kostenPost, periode);

                WriteBegrotingsKolommen(iRij, periode);
            }

            WriteTotalRow(ref iRij, kostenPost, iKolom);
            iRij++;
           
            // Halving the height makes a spacer after the total row.
            m_excelSheet.Cells[iRij, iKolom].EntireRow.RowHeight = (double)(m_excelSheet.Cells[iRij, iKolom].EntireRow.RowHeight) / 2;
        }
    }
}
