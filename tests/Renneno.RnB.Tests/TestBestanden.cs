using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Renneno.RnB.Common.Interfaces;

namespace Renneno.RnB.Tests
{
	/// <summary>
	/// Data files for the tests: made from the schema script that ships with an ORM part, or copied
	/// from one of the templates that the GUI embeds. The caller deletes them.
	/// </summary>
	internal static class TestBestanden
	{
		/// <summary>The repository's root, found from the test assembly upwards.</summary>
		internal static readonly string Map = ZoekMap();

		private static string ZoekMap()
		{
			string map = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(map, "RnB.sln")))
				map = Path.GetDirectoryName(map.TrimEnd(Path.DirectorySeparatorChar));
			return map;
		}

		/// <summary>An empty data file made from the *.sql script in the given ORM part's folder.</summary>
		internal static string NieuwBestand(string ormMap, string extensie)
		{
			string script = Directory.GetFiles(Path.Combine(Map, ormMap), "*.sql").Single();
			string bestand = Path.Combine(Path.GetTempPath(), "rnb-" + Guid.NewGuid().ToString("N") + extensie);
			File.WriteAllBytes(bestand, new byte[0]);
			using (var verbinding = new SqlCeConnection("Data Source=" + bestand))
			{
				verbinding.Open();
				new SqlCeCommand(File.ReadAllText(script), verbinding).ExecuteNonQuery();
			}
			return bestand;
		}

		/// <summary>A copy of one of the data-file templates in the GUI's Resources.</summary>
		internal static string UitSjabloon(string sjabloon)
		{
			string bestand = Path.Combine(Path.GetTempPath(), "rnb-" + Guid.NewGuid().ToString("N") + Path.GetExtension(sjabloon));
			File.Copy(Path.Combine(Map, "Renneno.RnB.WpfGui", "src", "Resources", sjabloon), bestand);
			return bestand;
		}
	}

	/// <summary>
	/// Takes the place of the GUI's WinUserInformer as TaskBase.UserInformer: records the messages
	/// and fails the test on an exception that a task reports.
	/// </summary>
	internal sealed class TestInformer : IUserInformer
	{
		public readonly List<KeyValuePair<string, int>> Meldingen = new List<KeyValuePair<string, int>>();
		public void StartTask(string taskName) { }
		public void SetExtraMessage(string taskName, int errorCode) { Meldingen.Add(new KeyValuePair<string, int>(taskName, errorCode)); }
		public void EndTask(string taskName) { }
		public void HandleException(Exception ex) { throw new Exception("Taak mislukt", ex); }
		public void EnableCloseButton() { }
		public void SetProgress(int progress) { }
		public void CreateNewTabInvocation(string tabHeaderText) { }
	}
}
