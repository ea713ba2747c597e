// Stand-in for the Excel primary interop assembly (Microsoft.Office.Interop.Excel), which no registry
// serves. RnB drives Excel late-bound through COM; only the two enum types that its code binds at
// compile time are here, with the members it uses and the numbers Excel's object model gives them.
namespace Microsoft.Office.Interop.Excel
{
	public enum XlCommentDisplayMode
	{
		xlCommentIndicatorOnly = -1
	}

	public enum XlSheetType
	{
		xlWorksheet = -4167
	}
}
