using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Renneno.RnB.Common;

namespace Renneno.RnB.Tasks
{
	/// <summary>
	/// Implements the task that draws up an Excel report.
	/// </summary>
	public partial class TaskOpstellenExcelRap : TaskBase
	{
		#region Private Methods

		/// <summary>
		/// Cleans up the Excel stuff properly. A report that failed is not saved.
		/// </summary>
		private void CleanUpCOMAll(bool success)
		{
			ExtraMessage("- " + MUI.TaskOpstellenExcelRap_ExtraMsgExportAfronden, 0);
			if (null == m_excelApp || null == m_excelBook)
			{
				CleanUpCOM(m_excelSheet);
				CleanUpCOM(m_excelBook);
				CleanUpCOM(m_excelBooks);
				if (null != m_excelApp) m_excelApp.Quit();
				CleanUpCOM(m_excelApp);
				return;
			}
			// A null or empty file name means the workbook stays open and is handed to the user
			// instead of being saved.
			if (null == m_legalFileName || string.Empty == m_legalFileName)
			{
				m_excelApp.Visible = true;
				m_excelApp.UserControl = true;
				CleanUpCOM(m_excelSheet);
				CleanUpCOM(m_excelBook);
				CleanUpCOM(m_excelBooks);
				CleanUpCOM(m_excelApp);
				return;
			}

			// save the file; a failed report is left unsaved and closes with Excel below
			if (success)
			{
				m_excelBook.SaveAs(m_legalFileName, Missing.Value, Missing.Value, Missing.Value,
					Missing.Value, Missing.Value, 3 /*xlExclusive*/, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
				ExtraMessage(MUI.Opgeslagen + ": " + m_legalFileName, 0);
			}
			// wrap it up
			CleanUpCOM(m_excelSheet);
			CleanUpCOM(m_excelBook);
			CleanUpCOM(m_excelBooks);
			// Quit must be called before the application object is released, because the call
			// needs the live reference.
			m_excelApp.Quit();
			CleanUpCOM(m_excelApp);
		}

		/// <summary>
		/// Cleans up the COM based objects.
		/// </summary>
		/// <param name="o">The object to release.</param>
		private void CleanUpCOM(object o)
		{
			if (null == o) return;
			try
			{
				// The second collect-and-wait pass clears wrappers that are freed only after the
				// first pass's finalizers run.
				GC.Collect();
				GC.WaitForPendingFinalizers();	
				GC.Collect();
				GC.WaitForPendingFinalizers();

				Marshal.FinalReleaseComObject(o);
			}
			catch { }
			finally
			{
				o = null;
			}
		}
		#endregion
	}
}
