namespace Renneno.RnB.WpfGui.DbManagers
{
	/// <summary>Connects a part of the program to a data file of its kind, as the file managers use it.</summary>
	public interface IDbManagerBase
	{
		/// <summary>Connects to the file kept in the settings.</summary>
		bool ConnectToDb(out string errMessage);

		/// <summary>Connects to the given file; with makeDefault it is kept in the settings.</summary>
		bool ConnectToDb(string file, out string errMessage, bool makeDefault);

		string CurrentAppSettingsSdfFileBestand { get; }
		bool CurrentAppSettingsSdfFileBestandExists { get; }
	}
}
