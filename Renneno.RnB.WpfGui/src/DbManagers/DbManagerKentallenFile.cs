/*
 * Binds DbManagerBase to key-figures files: the path is read from and saved to the user setting
 * SdfFileKentallen, and each successful connection string goes to OrmKentallen's DbUtils.
 */
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.WpfGui.Properties;

namespace Renneno.RnB.WpfGui.DbManagers
{
	/// <summary>Key-figures files (.rnbK), connected through OrmKentallen's DbUtils.</summary>
	public class DbManagerKentallenFile : DbManagerBase
	{
		public static string GetSdfBestandsLocatieEx
		{
			get { return Settings.Default.SdfFileKentallen; }
		}

		public static void SaveSettingEx(string file)
		{
			Settings.Default.SdfFileKentallen = file;
			// Saves the settings at once, so a new default path outlasts the session.
			Settings.Default.Save();
		}

		protected override string SdfBestand
		{
			get { return GetSdfBestandsLocatieEx; }
			set { SaveSettingEx(value); }
		}

		protected override string ActualConnectionString
		{
			set { DbUtils.ActualConnectionString = value; }
		}
	}
}
