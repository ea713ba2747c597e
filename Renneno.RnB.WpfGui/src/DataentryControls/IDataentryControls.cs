namespace Renneno.RnB.WpfGui.DataentryControls
{
	/// <summary>A check control whose state can be set from code without marking the form dirty.</summary>
	public interface ICheckedEx
	{
		bool? IsCheckedEx { get; set; }
	}

	/// <summary>A data-entry control that can be locked against user input.</summary>
	public interface IMutableControl
	{
		bool IsUnmutable { get; set; }
	}

	/// <summary>A form or container that remembers whether its data was changed.</summary>
	public interface IDirty
	{
		bool IsDirty { get; set; }
	}

	/// <summary>
	/// State of a create/read/update/delete toolbar: readOnly refuses every command, readingNoData
	/// allows only New, writing (changed or new) Save and Undo, reading Copy, Delete and New.
	/// </summary>
	public enum enmCrudToolBarState
	{
		readingNoData,
		reading,
		writing,
		readOnly
	}
}
