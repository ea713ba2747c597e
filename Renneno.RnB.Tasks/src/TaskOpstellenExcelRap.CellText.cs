/*
 * Sets a cell's value from a delegate; if producing the value throws, the cell instead shows a red
 * validation-error text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming;

namespace Renneno.RnB.Tasks
{
	public partial class TaskOpstellenExcelRap : TaskBase
	{
		void WriteExcelCellText(dynamic cell, SetCellValue fnValue)
		{
			try
			{
				cell.Value = fnValue();
			}
			catch (Exception)
			{
				// Every exception is caught and not rethrown, so a failing value marks its own
				// cell rather than propagating to the caller.
				cell.Value = MUI.InvoerValidatieFout;
				cell.Font.Color = System.Drawing.ColorTranslator.ToOle(Color.Red); 
			}
		}
	}
}
