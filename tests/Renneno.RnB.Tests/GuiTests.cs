/*
 * Exercises the GUI's data-file managers and its culture controller on temporary copies of the
 * embedded templates. The managers and AppCultureController write user settings and static
 * connection strings, and both outlive a test. Each instance therefore records the settings, the
 * thread cultures and the files it makes, and Dispose puts them back. The export/import test
 * switches the static connection string between three files, in the order FilemanagerRnbBASE uses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmKentallen.CollectionClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.DbManagers;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.WpfGui.Properties;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Xunit;
using KentalGroepFields = Renneno.RnB.OrmKentallen.HelperClasses.KentalGroepFields;
using KentallenDbUtils = Renneno.RnB.OrmKentallen.HelperClasses.DbUtils;
using RamingDbUtils = Renneno.RnB.OrmRaming.HelperClasses.DbUtils;

namespace Renneno.RnB.Tests
{
	/// <summary>
	/// The GUI's non-WPF classes: the data-file managers on files made from the GUI's embedded templates,
	/// an estimate exported and imported the way FilemanagerRnbBASE does it, and the application
	/// language of winAppCulture kept in the user settings.
	/// </summary>
	[Collection("RnB database")]
	public class GuiTests : IDisposable
	{
		/// <summary>
		/// Every template copy made by UitSjabloon; Dispose deletes them.
		/// </summary>
		private readonly List<string> _bestanden = new List<string>();
		/// <summary>
		/// Captured at construction because the tests save other values into these settings, and
		/// they persist beyond the test run.
		/// </summary>
		private readonly string[] _instellingen = { Settings.Default.SdfFileRamingen, Settings.Default.SdfFileKentallen, Settings.Default.ResourcingCulture, Settings.Default.FormattingCulture };
		/// <summary>
		/// Only the culture test changes these, but Dispose restores them after every test.
		/// </summary>
		private readonly CultureInfo _cultuur = Thread.CurrentThread.CurrentCulture, _uiCultuur = Thread.CurrentThread.CurrentUICulture;

		public GuiTests()
		{
			// Set before any manager or MainDAL call, so the code under test reports through
			// TestInformer.
			TaskBase.UserInformer = new TestInformer();
		}

		/// <summary>
		/// Settings are written back and saved before the connection strings are cleared. The files
		/// are deleted last, so no later test connects to a removed copy.
		/// </summary>
		public void Dispose()
		{
			Settings.Default.SdfFileRamingen = _instellingen[0];
			Settings.Default.SdfFileKentallen = _instellingen[1];
			Settings.Default.ResourcingCulture = _instellingen[2];
			Settings.Default.FormattingCulture = _instellingen[3];
			Settings.Default.Save();
			Thread.CurrentThread.CurrentCulture = _cultuur;
			Thread.CurrentThread.CurrentUICulture = _uiCultuur;
			RamingDbUtils.ActualConnectionString = string.Empty;
			KentallenDbUtils.ActualConnectionString = string.Empty;
			foreach (string bestand in _bestanden)
				File.Delete(bestand);
		}

		[Fact]
		public void RamingenBestand_GekozenBestandBewaard_RamingNaHerstartTeruggelezen()
		{
			// The third argument true stores the chosen path in the settings. The call at 308
			// passes false and only connects.
			string bestand = UitSjabloon("File_Ramingen_Empty.rnbR");
			var manager = new DbManagerRamingenFile();
			string fout;
			Assert.True(manager.ConnectToDb(bestand, out fout, true), fout);
			Assert.Equal(bestand, DbManagerRamingenFile.GetSdfBestandsLocatieEx);
			Assert.True(manager.CurrentAppSettingsSdfFileBestandExists);
			Assert.True(MainDAL.EntityToDb(MainDAL.AddKostenGroep(null, "Stortplaats Noord", enmKostenGroepType.projectEenvoudig, 2015, enmTaalIso.nl), true, out fout), fout);

			// Next start: another file is connected, the settings are read again, and the manager
			// connects to the file kept there.
			Assert.True(manager.ConnectToDb(UitSjabloon("File_Ramingen_Empty.rnbR"), out fout, false), fout);
			// Discards the in-memory settings, so the manager below reads the path as it was
			// saved. That is the first file, not the one connected last.
			Settings.Default.Reload();
			Assert.True(new DbManagerRamingenFile().ConnectToDb(out fout), fout);

			// The second copy is still empty, so a single estimate proves the connection went back
			// to the first file.
			Assert.Equal("Stortplaats Noord", Assert.Single(Ramingen()).Naam);
		}

		[Fact]
		public void KentallenBestand_GekozenBestandBewaard_LijstTeruggelezen()
		{
			string bestand = UitSjabloon("File_Kentallen_Empty.rnbK");
			string fout;
			Assert.True(new DbManagerKentallenFile().ConnectToDb(bestand, out fout, true), fout);
			Assert.True(MainDAL.EntityToDb(MainDAL.AddKentalGroep(null, "Kentallen stortplaatsen"), true, out fout), fout);
			// Switches away from the chosen file directly, so the connect from the settings below
			// must switch back to it.
			KentallenDbUtils.ActualConnectionString = "Data Source=" + UitSjabloon("File_Kentallen_Empty.rnbK");

			Settings.Default.Reload();
			Assert.Equal(bestand, DbManagerKentallenFile.GetSdfBestandsLocatieEx);
			Assert.True(new DbManagerKentallenFile().ConnectToDb(out fout), fout);

			// The list query of FilemanagerRnbK.
			var filter = new PredicateExpression();
			// Top-level lists only: project groups without a parent.
			filter.Add(KentalGroepFields.IsProject == true);
			filter.Add(new FieldCompareNullPredicate(KentalGroepFields.KentalGroepParentId));
			var lijsten = new KentalGroepCollection();
			lijsten.GetMulti(filter);
			Assert.Equal("Kentallen stortplaatsen", Assert.Single(lijsten).Naam);
		}

		[Fact]
		public void OntbrekendBestand_WordtGemeld_KoppelingEnInstellingBlijven()
		{
			string bestand = UitSjabloon("File_Ramingen_Empty.rnbR");
			// A fresh GUID name in the temp folder gives a path that does not exist.
			string ontbrekend = Path.Combine(Path.GetTempPath(), "rnb-" + Guid.NewGuid().ToString("N") + ".rnbR");
			var manager = new DbManagerRamingenFile();
			string fout;
			Assert.True(manager.ConnectToDb(bestand, out fout, true), fout);

			// The failed connect must not create the file, and must leave both the stored path and
			// the connection string on the earlier file, as the next asserts check.
			Assert.False(manager.ConnectToDb(ontbrekend, out fout, true));
			Assert.Contains(MUI.DBManagerBase_DatafileBestaatNiet, fout);
			Assert.False(File.Exists(ontbrekend));
			Assert.Equal(bestand, DbManagerRamingenFile.GetSdfBestandsLocatieEx);
			Assert.Equal("Data Source=" + bestand, RamingDbUtils.ActualConnectionString);

			// Removing the stored file makes the parameterless connect fail with the same message.
			File.Delete(bestand);
			Assert.False(manager.CurrentAppSettingsSdfFileBestandExists);
			Assert.False(manager.ConnectToDb(out fout));
			Assert.Contains(MUI.DBManagerBase_DatafileBestaatNiet, fout);
		}

		[Fact]
		public void Raming_GeexporteerdNaarUitwisselbestand_GeimporteerdInAnderRamingenbestand()
		{
			var manager = new DbManagerRamingenFile();
			string hoofd = UitSjabloon("File_Ramingen_Empty.rnbR"), uitwissel = UitSjabloon("File_Ramingen_Empty.rnbR"), ander = UitSjabloon("File_Ramingen_Empty.rnbR");
			string fout;
			Assert.True(manager.ConnectToDb(hoofd, out fout, true), fout);
			// Builds a tree with a group, two posts and a phase of 5 years in the first phasing.
			// Drainage is phased with a period on that phase, so the copy must carry the phase
			// references along.
			var raming = MainDAL.AddKostenGroep(null, "Stortplaats Zuid", enmKostenGroepType.projectComplex, 2015, enmTaalIso.nl);
			var afdichting = MainDAL.AddKostenGroep(raming, "Afdichting", enmKostenGroepType.kostengroep, null, null);
			MainDAL.AddKostenpost(afdichting, "Folie", enmKostenpostType.standaardPost);
			var aanleg = MainDAL.AddFase(raming.SettingFasering[0], "Aanleg");
			aanleg.Duur = 5;
			var drainage = MainDAL.AddKostenpost(afdichting, "Drainage", enmKostenpostType.standaardPost);
			MainDAL.KostenpostSetGefaseerd(drainage);
			MainDAL.AddKostenperiodeGefaseerd(drainage, aanleg);
			Assert.True(MainDAL.EntityToDb(raming, true, out fout), fout);

			// ExportEntity: the listed estimate is marked new while the main file is connected,
			// then saved into the exchange file; the main file is connected again afterwards.
			var teExporteren = Ramingen().Single();
			// Ghost MLTekst records are removed on each connection before the tree is read or
			// saved, as the export and import do.
			MLTekstCleaner.DeleteGhostMLTekstRecords(RamingDbUtils.CreateConnection());
			// Marking the tree new makes the save after the switch insert the whole tree into the
			// exchange file.
			teExporteren.MarkeerTreeAsNew();
			// Passing false keeps the main file in the settings while the exchange file is
			// written.
			Assert.True(manager.ConnectToDb(uitwissel, out fout, false), fout);
			MLTekstCleaner.DeleteGhostMLTekstRecords(RamingDbUtils.CreateConnection());
			Assert.True(MainDAL.EntityToDb(teExporteren, true, out fout), fout);
			// Reconnects the main file by connection string alone; the settings still name it.
			RamingDbUtils.ActualConnectionString = "Data Source=" + hoofd;

			// ImportEntity into another estimates file: the estimate listed from the exchange file is
			// marked new there, then saved into the main file.
			Assert.True(manager.ConnectToDb(ander, out fout, true), fout);
			Assert.True(manager.ConnectToDb(uitwissel, out fout, false), fout);
			MLTekstCleaner.DeleteGhostMLTekstRecords(RamingDbUtils.CreateConnection());
			var teImporteren = Ramingen().Single();
			teImporteren.MarkeerTreeAsNew();
			// The save goes into the other file, which the listed entities were not read from.
			RamingDbUtils.ActualConnectionString = "Data Source=" + ander;
			MLTekstCleaner.DeleteGhostMLTekstRecords(RamingDbUtils.CreateConnection());
			Assert.True(MainDAL.EntityToDb(teImporteren, true, out fout), fout);

			// All three files must hold the same single tree. The export left the main file
			// unchanged, and both copies reproduced it.
			foreach (string bestand in new[] { hoofd, uitwissel, ander })
			{
				RamingDbUtils.ActualConnectionString = "Data Source=" + bestand;
				var terug = Assert.Single(Ramingen());
				Assert.Equal("Stortplaats Zuid", terug.Naam);
				var groep = Assert.Single(terug.KostenGroepChildren);
				Assert.Equal("Afdichting", groep.Naam);
				// Sorted, because the order in which the posts are fetched is not fixed.
				Assert.Equal(new[] { "Drainage", "Folie" }, groep.KostenPost.Select(p => p.Naam).OrderBy(n => n));
				// The phased post keeps its phase, which is copied along with the phasing.
				var fase = Assert.Single(Assert.Single(terug.SettingFasering).Fase);
				// The period's FaseId must equal the id of the phase in the same file. The copied
				// period refers to the copied phase.
				Assert.Equal(fase.FaseId, groep.KostenPost.Single(p => p.Naam == "Drainage").KostenPeriode.Single().FaseId);
				Assert.Single(terug.SettingFinancieel);
			}
		}

		[Fact]
		public void Applicatietaal_AlsWinAppCultureGekozen_BewaardEnBijVolgendeStartOvergenomen()
		{
			// Starts from Dutch, so the later switch to English is observable.
			Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("nl-NL");
			var controller = new AppCultureController();
			CultureInfo engels = controller.CreateSpecificCulture(enmCultureKnown.en_GB);

			controller.ChangeSettings(engels, engels);
			// ChangeSettings only stores the cultures; the running thread keeps its UI culture
			// until the next InitAppCulture.
			Assert.Equal("nl-NL", Thread.CurrentThread.CurrentUICulture.Name);

			Settings.Default.Reload();
			new AppCultureController().InitAppCulture();
			Assert.Equal("en-GB", Thread.CurrentThread.CurrentUICulture.Name);
			Assert.Equal("en-GB", Thread.CurrentThread.CurrentCulture.Name);
			// Checked on the first controller, which was created while the culture was still
			// Dutch.
			Assert.Equal(enmTaalIso.en, controller.CurrentResourcingTaalIso);

			// A language the program doesn't know falls back to Dutch, and that is kept.
			controller.ChangeSettings(engels, new CultureInfo("fr-FR"));
			Settings.Default.Reload();
			controller.InitAppCulture();
			Assert.Equal("nl-NL", Thread.CurrentThread.CurrentUICulture.Name);
			// Reloading again shows that InitAppCulture saved the fallback and did not only apply
			// it.
			Settings.Default.Reload();
			Assert.Equal("nl-NL", Settings.Default.ResourcingCulture);
		}

		/// <summary>The estimates of the connected file, as FilemanagerRnbR lists them.</summary>
		private static List<KostenGroepEntity> Ramingen()
		{
			// Top-level estimates of either project type.
			var filter = new PredicateExpression();
			filter.Add(new FieldCompareRangePredicate(KostenGroepFields.KostenGroepType, new object[] { (int)enmKostenGroepType.projectEenvoudig, (int)enmKostenGroepType.projectComplex }));
			filter.Add(new FieldCompareNullPredicate(KostenGroepFields.KostenGroepParentId));
			var ramingen = new KostenGroepCollection();
			// A limit of 0 returns all matching rows, and a null sort leaves the order to the
			// database.
			ramingen.GetMulti(filter, 0, null);
			foreach (KostenGroepEntity raming in ramingen)
				raming.CurrentTaal = enmTaalIso.nl;
			return ramingen.ToList();
		}

		/// <summary>A copy of one of the data-file templates that the GUI embeds.</summary>
		private string UitSjabloon(string sjabloon)
		{
			string bestand = TestBestanden.UitSjabloon(sjabloon);
			// Recorded so that Dispose deletes the copy.
			_bestanden.Add(bestand);
			return bestand;
		}
	}
}
