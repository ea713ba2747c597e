/*
 * Fills the budget columns of one report row: for each budget year it fetches that year's cashflow
 * totals and writes one of them as a euro amount, chosen by the price-level setting.
 */
namespace Renneno.RnB.Tasks
{
    using System;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using Renneno.CommonLib;
    using Renneno.RnB.Common;
    using Renneno.RnB.Common.Interfaces;

    public partial class TaskOpstellenExcelRap : TaskBase
    {
        private void WriteBegrotingsKolommen(int iRij, INCWResult incwResult)
        {
            // Without the budget section, these columns stay empty.
            if (!m_includeBegrotingRap)
                return;

            for (int iKolom = m_jaarBegrotingStart; iKolom <= m_jaarBegrotingEind; ++iKolom)
            {
                decimal pwTotaal = 0, econTotaalUitgaande = 0, econTotaalInkomende = 0;
                int numVastgesteldeComponenten = 0;
                // A cell stays blank when the lookup fails or reports no fixed components.
                if (incwResult.GetCashflowTotaal(iKolom, ref pwTotaal, ref econTotaalInkomende, ref econTotaalUitgaande, ref numVastgesteldeComponenten) &&
                    numVastgesteldeComponenten > 0)
                {
                    // The column offset equals the years since the start year: with start year S,
                    // year S+2 lands two columns right of the first budget column.
                    dynamic xlCell = m_excelSheet.Cells[iRij, m_iColEersteBegrotingsColumn + (iKolom - m_jaarBegrotingStart)];
                    switch (m_prijspeilTypeBegrotingsRap)
                    {
                        case enmPrijsPeiltype.invoer:
                            xlCell.Value2 = string.Format("€ {0:#,##0.00}", pwTotaal); 
                            break;
                        case enmPrijsPeiltype.aanvangnazorg:
                            xlCell.Value2 = string.Format("€ {0:#,##0.00}", econTotaalUitgaande);
                            break;
                        case enmPrijsPeiltype.jaaruitgave:
                            xlCell.Value2 = string.Format("€ {0:#,##0.00}", econTotaalInkomende);
                            break;
                        default:
                            // Unknown price-level types throw before any value is written.
                            throw new NotImplementedException();
                    }

                    // A count note is added only when the amount sums several components.
                    if (numVastgesteldeComponenten > 1)
                        AddComment(string.Format(MUI.TaskOpstellenExcelRap_TotaalVanXuitgaven, numVastgesteldeComponenten), xlCell); 
                }
            }
        }
    }
}
