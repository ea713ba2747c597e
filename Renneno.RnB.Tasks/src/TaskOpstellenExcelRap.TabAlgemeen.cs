/*
 * Builds the general-information worksheet of the Excel export. It adds a new sheet, makes it the
 * current `m_excelSheet`, and fills two columns top-down with a moving row counter. It writes the
 * application name and version, the cost group name, the export time, and the cost group's
 * financial settings, ending with one row per inflation entry.
 */
using System;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.CommonLib;
using Renneno.CommonLib.Export;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.TypedViewClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming;

namespace Renneno.RnB.Tasks {
    public partial class TaskOpstellenExcelRap : TaskBase {
        // excel
        private void WriteTabAlgemeen() {
            // Excel interop constant values, passed as plain ints instead of enum members.
            const int xlWorksheet = -4167;
            const int xlLeft = -4131;

            // The first argument is the Before position, so the new sheet goes in front of the
            // current one; reassigning `m_excelSheet` makes later writes target it.
            m_excelSheet = m_excelBook.Worksheets.Add(m_excelSheet, Type.Missing, Type.Missing,
                xlWorksheet);
            m_excelSheet.Name = MUI.Algemeen;
            m_excelSheet.Cells.Font.Name = "Arial";
            m_excelSheet.Cells.Font.Size = 9;

            // Row counter: `i++` writes to the row and then advances, so each label/value pair
            // takes one row.
            int i = 1;
            m_excelSheet.Cells[i, 1].Font.Bold = true;
            m_excelSheet.Cells[i, 1].EntireRow.Font.Size = 11;
            m_excelSheet.Cells[i++, 1] = MUI.ApplicatieNaam;

            Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            m_excelSheet.Cells[i, 1] = MUI.versie;
            m_excelSheet.Cells[i++, 2] = ver.Major + "." + ver.Minor;
            // Extra increment leaves an empty row between the header and the data.
            i++;

            m_excelSheet.Cells[i, 1] = MUI.Raming;
            m_excelSheet.Cells[i++, 2] = m_rappKostengroep.Naam;
            m_excelSheet.Cells[i, 1] = MUI.TaskOpstellenExcelRap_ExportGeneratedDD;
            m_excelSheet.Cells[i++, 2] = DateTime.Now.ToString("d-MMM-yy HH:mm");

            m_excelSheet.Cells[i, 1] = MUI.AanvangsjaarNazorg;
            m_excelSheet.Cells[i++, 2] = String.Format("{0:0}",
                m_rappKostengroep.GetSettingFinancieel().AanvangsjaarNcwcalc);
            m_excelSheet.Cells[i, 1] = MUI.PrijspeilIngevoerdeBedragen;
            m_excelSheet.Cells[i++, 2] = String.Format("{0:0}",
                m_rappKostengroep.GetSettingFinancieel().JaarPrijspeil);
            m_excelSheet.Cells[i, 1] = MUI.Rente;
            // `Rente` is stored as a fraction, so 0.035 becomes "3.50%"; `InflatiePerc` below is
            // printed without scaling.
            m_excelSheet.Cells[i++, 2] = String.Format("{0:0.00}%",
                m_rappKostengroep.GetSettingFinancieel().Rente * 100f);
            m_excelSheet.Cells[i, 1] = MUI.Inflatie;
            // The label sits only on the first row; if there are no entries, the label row gets no
            // value.
            foreach (InflatieEntity ie in m_rappKostengroep.GetSettingFinancieel().Inflatie.OrderBy(x =>
                x.KalJaarVanaf)) {
                m_excelSheet.Cells[i++, 2] = MUI.vanaf + string.Format(" {0:0}: {1:0.00}%", ie.KalJaarVanaf,
                    ie.InflatiePerc);
            }
            // Runs after all writes so column widths fit the final contents.
            m_excelSheet.Cells.Columns.AutoFit();
            m_excelSheet.Cells.HorizontalAlignment = xlLeft;
        }
    }
}
