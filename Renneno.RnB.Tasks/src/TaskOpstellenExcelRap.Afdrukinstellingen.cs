/*
 * Scales the Excel sheet's printout and limits its print area to the block from cell A1 to the
 * given row and column.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Renneno.CommonLib;
using Renneno.RnB.OrmKentallen;

namespace Renneno.RnB.Tasks
{
   public partial class TaskOpstellenExcelRap : TaskBase
   {
      #region private members

      private void SetAfdrukInstellingen(int iRij, int ikol)
      {
         m_excelSheet.PageSetup.Zoom = 75;
         dynamic bereik = m_excelSheet.Range[m_excelSheet.Cells[1, 1], m_excelSheet.Cells[iRij, ikol]];
         // Argument 1 requests an A1-style address string, the form PrintArea takes.
         m_excelSheet.PageSetup.PrintArea = bereik.Address[null, null, 1, null, null];
      }
      #endregion private members
   }
}
