using System;
using System.Data.SqlServerCe;
using System.IO;
using Renneno.RnB.Common;

namespace Renneno.RnB.WpfGui.DbManagers
{
	/// <summary>
	/// Connecting is pointing the part's DbUtils at "Data Source=&lt;file&gt;"; the file is opened once
	/// first, so a missing or unreadable file is reported and the current connection stays.
	/// </summary>
	public abstract class DbManagerBase : IDbManagerBase
	{
		/// <summary>The file kept in the settings.</summary>
		protected abstract string SdfBestand { get; set; }

		/// <summary>DbUtils.ActualConnectionString of the part whose files this manager connects.</summary>
		protected abstract string ActualConnectionString { set; }

		public string CurrentAppSettingsSdfFileBestand
		{
			get { return SdfBestand; }
		}

		public bool CurrentAppSettingsSdfFileBestandExists
		{
			get { return File.Exists(SdfBestand); }
		}

		public bool ConnectToDb(out string errMessage)
		{
			return ConnectToDb(SdfBestand, out errMessage, false);
		}

		public bool ConnectToDb(string file, out string errMessage, bool makeDefault)
		{
			errMessage = string.Empty;
			if (!File.Exists(file))
			{
				errMessage = MUI.DBManagerBase_DatafileBestaatNiet + Environment.NewLine + file;
				return false;
			}

			string connectionString = "Data Source=" + file;
			try
			{
				using (var connection = new SqlCeConnection(connectionString))
				{
					connection.Open();
				}
			}
			catch (Exception ex)
			{
				errMessage = MUI.DBManagerBase_BestandOpenMislukt + Environment.NewLine + ex.Message;
				return false;
			}

			ActualConnectionString = connectionString;
			if (makeDefault)
			{
				SdfBestand = file;
			}
			return true;
		}
	}
}
