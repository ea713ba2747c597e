using System;
using System.Data;
using System.IO;

using Excel = Microsoft.Office.Interop.Excel;
using Renneno.RnB.Common;

namespace Renneno.RnB.Tasks
{
    public partial class TaskOpstellenExcelRap : TaskBase
    {
        private bool ExportToExcel()
        {
            // Make sure old file is deleted
            if (m_legalFileName != string.Empty && File.Exists(m_legalFileName))
                File.Delete(m_legalFileName);

            bool success = false;
            // Placeholder until the header row is written. It is only read after being set to 1
            // inside the try block.
            int rowcounter = -999;

            // Reset progress at 20
            Progress(20);

            // Calculate ranges
            int beginKostenGroepKolommen = m_rappKostengroep.GetSubChildrenDiepte() + 2;
            if (m_includeNCWrap)
            {
                // Example: with a sub-children depth of 3 the cost-group columns begin at 5, so
                // start year 1 lands in column 7 and, in the four-year layout, the value columns
                // run from 7 through 14.
                m_iColstartJaar1 = beginKostenGroepKolommen + 2;    // + 2 i.v.m. Omschrijving (kolom A+B) en Omschrijving (kolom C)
                if (m_jaarTypeNCWrap == enmJaarTypeRapportage.zowelNazJrAlsKalJr)
                {
                    m_iColstartJaar2 = m_iColstartJaar1 + 1;
                    // In the four-year layout the columns run start year 1, start year 2, end year
                    // 1, end year 2, so the two start columns sit side by side before the two end
                    // columns.
                    m_iColeindjaar1 = m_iColstartJaar2.Value + 1;
                    m_iColeindjaar2 = m_iColeindjaar1 + 1;
                    m_iColkostenPerKeer = m_iColeindjaar2.Value + 1;
                }
                else
                {
                    // The second start and end columns only exist in the four-year layout. Code
                    // that reads them must check for null.
                    m_iColstartJaar2 = null;
                    m_iColeindjaar1 = m_iColstartJaar1 + 1;
                    m_iColeindjaar2 = null;
                    m_iColkostenPerKeer = m_iColeindjaar1 + 1;
                }
                m_iColFrequentie = m_iColkostenPerKeer + 1;
                m_iColSamenloop = m_iColFrequentie + 1;
                m_iColNCW = m_iColSamenloop + 1;
                m_iColNCWrel = m_iColNCW + 1;

                m_iColEersteKentalColumn = m_iColstartJaar1;
                m_iColLaatsteKentalColumn = m_iColNCWrel;
            }

            if (m_includeBegrotingRap)
            {
                // When both reports are included, one empty column separates the key-figure block
                // from the budget block. Without the net-present-value columns, the budget starts
                // right after the description column.
                m_iColEersteBegrotingsColumn = m_includeNCWrap ? (m_iColLaatsteKentalColumn + 2) : (beginKostenGroepKolommen + 1);    // + 1 i.v.m. Omschrijving (kolom C)
                // One column per budget year, start and end inclusive. Example: 2020 to 2024 gives
                // five columns.
                m_iColLaatsteBegrotingsColumn = m_iColEersteBegrotingsColumn + m_jaarBegrotingEind - m_jaarBegrotingStart;
            }


            try
            {
                #region EXCEL starten en generieke acties op Excelboek uitvoeren

                // Start Excel
                ExtraMessage("- " + MUI.TaskOpstellenExcelRap_ExtraMessageLadenExcel, enmExtraMessageType.Info);
                m_excelApp = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
                ExtraMessage("- " + String.Format(MUI.TaskOpstellenExcelRap_ExtraMessageExcelGeladen, m_excelApp.Version), enmExtraMessageType.Info);


                // Maak werkmap aan, met standaardsjablonen (Werkmapinvoegtoepassingen)
                m_excelBook = null;
                m_excelSheet = null;
                m_excelBooks = null;
                m_excelBooks = m_excelApp.Workbooks;                // Alle geopende werkmappen
                m_excelBook = m_excelBooks.Add(Type.Missing);       // Bepaald het sjabloon dat bij het geopende Excelblad hoort


                // Only the comment indicator is shown, the comment itself appears when hovering.
                m_excelApp.DisplayCommentIndicator = Excel.XlCommentDisplayMode.xlCommentIndicatorOnly;
                // This must be set before sheets are deleted or a file is saved, so that Excel
                // does not stop on a confirmation dialog.
                m_excelApp.DisplayAlerts = false; // prevents popups from overwriting old files existing with same name, and other popup msgs from excel

                m_excelSheet = m_excelBook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Excel.XlSheetType.xlWorksheet);

                m_excelSheet.Name = MUI.TaskOpstellenExcelRap_SheetName;

                // Verwijder extra werkbladen
                while (m_excelBook.Worksheets.Count > 1)
                    m_excelBook.Worksheets[2].Delete();

                #endregion

                #region Algemene Opmaakinstellingen

                // Algemene tekenset instellingen voor het gehele werkblad
                m_excelSheet.Cells.Font.Name = "Arial";
                m_excelSheet.Cells.Font.Size = 9;

                #endregion

                #region Labels schrijven rij 1

                rowcounter = 1;

                // Titelregel toevoegen
                WriteMainHeaderRij(ref rowcounter);

                int oudeRowCounter = rowcounter;

                // Kostengroepen
                WriteKostenGroepRij(ref rowcounter, m_rappKostengroep);

                Progress(90);


                #endregion

                #region Styling

                // Pas kolombreedte aan aan inhoud
                m_excelSheet.Cells.Columns.AutoFit();
                // Every cost-group level column except the last gets a fixed narrow width,
                // overriding the AutoFit above. This must run after AutoFit or it would be undone.
                m_excelSheet.Range[m_excelSheet.Cells[1, 1], m_excelSheet.Cells[1, beginKostenGroepKolommen - 1]].EntireColumn.ColumnWidth = 2.45;  // Voor kostengroepnelementnaam lijsten. logischerwijs is C = 2.

                // The separator column is only present when both blocks are shown. It takes the
                // width of its right-hand neighbour because AutoFit leaves an empty column narrow.
                if (m_includeNCWrap && m_includeBegrotingRap)
                {
                    // Spatie krijgt de breedte van de kolom ernaast
                    m_excelSheet.Cells[1, m_iColEersteBegrotingsColumn].EntireColumn.ColumnWidth = m_excelSheet.Cells[1, m_iColEersteBegrotingsColumn + 1].EntireColumn.ColumnWidth;
                }

                // Selecteer de eerste cel onder de kopregels, rechts van de kostengroepen
                m_excelSheet.Cells[oudeRowCounter + 1, beginKostenGroepKolommen + 1].Select();

                // FreezePanes freezes above and to the left of the selected cell, so the selection
                // just before this call keeps the header rows and cost-group columns in view.
                m_excelApp.ActiveWindow.FreezePanes = true;

                // Zet alles weer terug rondom 0,0
                m_excelSheet.Cells[1, 1].Select();

                #endregion

                #region Afdrukinstellingen en overige tabbladen

                SetAfdrukInstellingen(rowcounter, m_excelSheet.UsedRange.Columns.Count);

                WriteTabAlgemeen();

                // This runs after WriteTabAlgemeen so that the sheet selected at the end is the
                // one at position 2 in the final sheet order.
                m_excelBook.Worksheets[2].Select(Type.Missing);

                #endregion

                // Gaat Goed
                success = true;

                Progress(100);
            }
            catch (Exception ex)
            {
                // Error in Report
                success = false;
                // Errors are reported and turned into a false result instead of being rethrown.
                // The finally block still releases the COM objects.
                ExtraMessage(MUI.TaskOpstellenExcelRap_FoutWegschrijvenExcel + ": " + ex.Message, enmExtraMessageType.Error);
            }
            finally
            {
                // Clean up excel objects
                CleanUpCOMAll(success);
            }

            // Export to Excel Succeeded
            return success;
        }

    }
}
