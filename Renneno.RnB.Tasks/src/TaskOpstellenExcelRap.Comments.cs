/*
 * Helpers for an Excel report task that read a cell's displayed text and add or extend a cell
 * comment on the shared m_excelSheet worksheet.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.CommonLib;
using Renneno.RnB.OrmKentallen;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.Common;
using Renneno.RnB.OrmKentallen.DaoClasses;
using Renneno.RnB.OrmKentallen.FactoryClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.RelationClasses;

namespace Renneno.RnB.Tasks
{
    public partial class TaskOpstellenExcelRap : TaskBase
    {
        private bool IsCelLeeg(int iRij, int iKol)
        {
            // Returns true when the cell's displayed text is non-empty; row and column are Excel's
            // one-based indices.
            return m_excelSheet.Cells[iRij, iKol].Text.ToString() != string.Empty;
        }

        private void AddComment(string text, dynamic range)
        {
            if (range.Comment == null) range.AddComment(text);
            else range.Comment.Text(text, 1000, false);
            // Runs after either branch, so new and extended comments get the same fixed height.
            range.Comment.Shape.Height = 25;
        }
    }
}
