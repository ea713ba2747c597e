using System;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.WpfGui.Properties;

namespace Renneno.RnB.WpfGui.DbManagers
{
	/// <summary>Estimates files (.rnbR), connected through OrmRaming's DbUtils.</summary>
	public class DbManagerRamingenFile : DbManagerBase
	{
		public static string GetSdfBestandsLocatieEx
		{
			get { return Settings.Default.SdfFileRamingen; }
		}

		public static void SaveSettingEx(string file)
		{
			Settings.Default.SdfFileRamingen = file;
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

		/// <summary>
		/// Run on an estimate fetched from the connected file before it is shown: only a project
		/// found in the file is an estimate, and the time it was opened is written back (Geopend).
		/// </summary>
		public static void VerifyAndUpdate(KostenGroepEntity raming)
		{
			if (raming.IsNew || !raming.IsProject)
			{
				throw new RnBExceptionOverig(MUI.DBManagerRamingenFile_ErrorIsGeenProject);
			}
			raming.Geopend = DateTime.Now;
			raming.Save();
		}
	}
}
