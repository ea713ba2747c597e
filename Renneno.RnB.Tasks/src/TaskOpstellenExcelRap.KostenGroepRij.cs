/*
 * Writes one cost group of an Excel report as a bold name row, then its sorted child groups
 * (recursively) and sorted cost posts, then a totals row and a blank row. The shared row cursor
 * iRij is passed by ref through every writer, so each one continues below the last row written. It
 * also builds the price-level caption from the selected price-level type.
 */
using System;
using Renneno.RnB.OrmRaming.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.DaoClasses;
using System.Windows;
using Renneno.RnB.Common;

namespace Renneno.RnB.Tasks
{
    public partial class TaskOpstellenExcelRap : TaskBase
    {
        /// <summary>
        /// Any price-level type without a case throws InvalidOperationException. The invoer and
        /// aanvangnazorg captions read their year from SettingFinancieel[0], so that collection
        /// must hold at least one entry.
        /// </summary>
        private string GetPrijspeilInfoText()
        {
            string sPrijspeilInformatie = string.Empty;
            switch (m_prijspeilTypeBegrotingsRap)
            {
                case enmPrijsPeiltype.invoer:
                    sPrijspeilInformatie = MUI.TaskOpstellenExcelRap_Prijspeil + " " + MUI.TaskOpstellenExcelRap_Invoer + " (" + m_rappKostengroep.SettingFinancieel[0].JaarPrijspeil.ToString() + "), " + MUI.exbtw;
                    break;
                case enmPrijsPeiltype.aanvangnazorg:
                    sPrijspeilInformatie = MUI.TaskOpstellenExcelRap_Prijspeil + " " + MUI.aanvang_nazorg + " (" + m_rappKostengroep.SettingFinancieel[0].AanvangsjaarNcwcalc.ToString() + "), " + MUI.exbtw;
                    break;
                case enmPrijsPeiltype.jaaruitgave:
                    sPrijspeilInformatie = MUI.TaskOpstellenExcelRap_Prijspeil + " " + MUI.jaar_van_uitgave + ", " + MUI.exbtw;
                    break;
                default:
                    throw new InvalidOperationException();
            }
            return sPrijspeilInformatie;
        }

        private void WriteKostenGroepRij(ref int iRij, KostenGroepEntity kostenGroep)
        {
            iRij += 1;

            // The name column is the distance to the report group plus one. For example, distance
            // 0 gives column 1, and distance 2 gives column 3.
            int iIndent = kostenGroep.GetAfstandTotAanParent(m_rappKostengroep) + 1;

            m_excelSheet.Cells[iRij, 1].EntireRow.Font.Bold = true;
            m_excelSheet.Cells[iRij, iIndent] = kostenGroep.Naam;

            // Sorteer child items
            kostenGroep.KostenGroepChildren.SortOnSortNr();

            // Recursion is depth-first, so a subgroup's whole block comes before this group's own
            // posts and totals.
            foreach (KostenGroepEntity entry in kostenGroep.KostenGroepChildren)
            {
                WriteKostenGroepRij(ref iRij, entry);
            }

            // Sorteer child kostenposten
            kostenGroep.KostenPost.SortOnSortNr();
            foreach (KostenPostEntity entry in kostenGroep.KostenPost)
            {
                WriteKostenpostRij(ref iRij, entry);
            }

            // Add totals
            WriteTotalRow(ref iRij, kostenGroep, iIndent);

            // Leaves an empty separator row after the totals.
            iRij += 1;
        }
    }
}
