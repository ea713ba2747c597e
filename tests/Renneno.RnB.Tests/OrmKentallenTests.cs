/*
 * Saves key-figure lists through the generated entities and reads them back from a new key-figure
 * file for each test. The ORM's static connection string points at that file for the life of the
 * instance. NieuweLijst builds an unsaved tree: a project list, two groups and one key figure with
 * minimum and maximum bounds. Opslaan saves the tree recursively in a committed transaction. The
 * tests then check the read-back values, the list query's filter and order, the cascading delete
 * and ModelValidation's checks.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Renneno.RnB.Common;
using Renneno.RnB.OrmKentallen;
using Renneno.RnB.OrmKentallen.CollectionClasses;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Xunit;

namespace Renneno.RnB.Tests
{
	/// <summary>
	/// 002 OrmKentallen on a key-figures file made from RnBKentallen.sql: a key-figure list saved and
	/// read back, the list query of winBasiskentallen, the cascading group delete and the validation.
	/// </summary>
	public class OrmKentallenTests : IDisposable
	{
		private readonly string _bestand;

		public OrmKentallenTests()
		{
			// Each test gets its own empty file, so ids and counts never mix between tests.
			_bestand = TestBestanden.NieuwBestand("Renneno.RnB.OrmKentallen", ".rnbK");
			DbUtils.ActualConnectionString = "Data Source=" + _bestand;
		}

		public void Dispose()
		{
			// Cleared before the file is deleted, so nothing further connects to it.
			DbUtils.ActualConnectionString = string.Empty;
			File.Delete(_bestand);
		}

		[Fact]
		public void Kentallenlijst_OpgeslagenEnTeruggelezen()
		{
			KentalGroepEntity lijst = Opslaan(NieuweLijst("Stortplaatsen", 0));

			// Fetched as a new entity by id, so every value comes from the file and not from the
			// saved instance.
			var terug = new KentalGroepEntity(lijst.KentalGroepId);
			Assert.True(terug.IsProject);
			Assert.Equal(2015, terug.JaarPrijspeil);
			Assert.Equal(new[] { "Afdichting", "Drainage" }, terug.KentalGroepChildren.Select(g => g.Naam).OrderBy(n => n));
			KentalEntity kental = Assert.Single(terug.KentalGroepChildren.Single(g => g.Naam == "Afdichting").Kental);
			Assert.Equal("Folie", kental.Naam);
			Assert.Equal((int)enmFreqType.jaarperkeer, kental.FreqTypeMin);
			Assert.Equal(5, kental.FreqValueMin);
			Assert.Equal(10, kental.FreqValueMax);
			Assert.Equal(12.5m, kental.BedragEuroMin);
			Assert.Equal(20m, kental.BedragEuroMax);
			Assert.Equal("m2", kental.BedragEenheidMax);
			Assert.Equal(3, kental.StartjaarMin);
			// The end year stays null because its type is eeuwigdurend.
			Assert.Null(kental.EindjaarMax);
			Assert.Equal((int)enmJaarType.eeuwigdurend, kental.EindJaarTypeMax);
			Assert.True(kental.HasFrequentieMax);
			// The path of the group names, each followed by " > ", so it ends in the separator.
			Assert.Equal("Stortplaatsen > Afdichting > ", new KentalGroepEntity(kental.KentalGroepId).GetPath());
		}

		[Fact]
		public void Lijstenquery_GeeftAlleenProjectenOpSortNr()
		{
			// Saved in reverse order of SortNr, so the result shows sorting by SortNr rather than
			// by insertion.
			Opslaan(NieuweLijst("Tweede", 1));
			Opslaan(NieuweLijst("Eerste", 0));

			// winBasiskentallen.FetchKentallenlijsten
			IPredicateExpression f = new PredicateExpression(KentalGroepFields.IsProject == true);
			ISortExpression s = new SortExpression(new SortClause(KentalGroepFields.SortNr, SortOperator.Ascending));
			var lijsten = new KentalGroepCollection();
			lijsten.GetMulti(f, 0, s);

			Assert.Equal(new[] { "Eerste", "Tweede" }, lijsten.Select(l => l.Naam));
		}

		[Fact]
		public void DeleteCascadingRecursive_VerwijdertGroepenEnKentallen()
		{
			KentalGroepEntity blijft = Opslaan(NieuweLijst("Blijft", 1));
			KentalGroepEntity lijst = Opslaan(NieuweLijst("Weg", 0));

			// The delete runs inside a committed transaction, as the save does.
			var trans = new Transaction(IsolationLevel.ReadCommitted, "verwijder");
			var teVerwijderen = new KentalGroepEntity(lijst.KentalGroepId);
			trans.Add(teVerwijderen);
			teVerwijderen.DeleteCascadingRecursive();
			trans.Commit();

			var groepen = new KentalGroepCollection();
			groepen.GetMulti(null);
			// Only the kept list and its two groups remain. Each remaining group is either the
			// list itself or a child of it.
			Assert.Equal(3, groepen.Count);
			Assert.All(groepen, g => Assert.Equal(blijft.KentalGroepId, g.IsProject ? g.KentalGroepId : g.KentalGroepParentId));
			var kentallen = new KentalCollection();
			kentallen.GetMulti(null);
			// The one key figure left is the one under the kept list.
			Assert.Equal(blijft.KentalGroepChildren[0].Kental[0].KentalId, Assert.Single(kentallen).KentalId);
		}

		[Fact]
		public void ModelValidation_KeurtGeldigKentalGoedEnMengselVanEenmaligAf()
		{
			// Validation works on the unsaved in-memory tree; nothing is stored.
			KentalEntity kental = NieuweLijst("Lijst", 0).KentalGroepChildren[0].Kental[0];
			string fout;
			Assert.True(ModelValidation.ValidateBasiskental(kental, out fout), fout);

			// A one-off minimum against a yearly maximum is rejected.
			kental.FreqTypeMin = (int)enmFreqType.eenmalig;
			Assert.False(ModelValidation.ValidateBasiskental(kental, out fout));
			Assert.Equal(MUI.TaskMuteerData_ValidatieBasiskental_FrequentieEenmalig, fout);

			// With both frequency bounds valid, the cost bounds are still checked.
			kental.FreqTypeMin = (int)enmFreqType.jaarperkeer;
			// With both frequencies yearly, a fixed maximum amount against a per-unit minimum is
			// rejected.
			kental.BedragTypeMax = (int)enmBedragType.vastbedrag;
			Assert.False(ModelValidation.ValidateBasiskental(kental, out fout));
			Assert.Equal(MUI.TaskMuteerData_ValidatieBasiskental_KostenperkeerType, fout);
		}

		/// <summary>A key-figure list as MainDAL.AddKentalGroep/AddKental build it: a list, two groups, one key figure.</summary>
		private static KentalGroepEntity NieuweLijst(string naam, int sortNr)
		{
			// Ids are set here, so saving inserts them as they are and the tests can fetch by
			// them.
			var lijst = new KentalGroepEntity { KentalGroepId = Guid.NewGuid(), Naam = naam, IsProject = true, JaarPrijspeil = 2015, SortNr = sortNr, Saved = DateTime.Now };
			foreach (string groepNaam in new[] { "Afdichting", "Drainage" })
			{
				// SortNr is the number of groups added before, so the groups get 0 and 1.
				var groep = new KentalGroepEntity { KentalGroepId = Guid.NewGuid(), Naam = groepNaam, IsProject = false, KentalGroepParentId = lijst.KentalGroepId, SortNr = lijst.KentalGroepChildren.Count, Saved = DateTime.Now };
				lijst.KentalGroepChildren.Add(groep);
			}
			lijst.KentalGroepChildren[0].Kental.Add(new KentalEntity
			{
				KentalId = Guid.NewGuid(), KentalGroepId = lijst.KentalGroepChildren[0].KentalGroepId, Naam = "Folie", Omstandigheden = "Bovenafdichting", SortNr = 0, Saved = DateTime.Now,
				HasFrequentieMin = true, FreqTypeMin = (int)enmFreqType.jaarperkeer, FreqValueMin = 5,
				HasFrequentieMax = true, FreqTypeMax = (int)enmFreqType.jaarperkeer, FreqValueMax = 10,
				HasKostenPerKeerMin = true, BedragTypeMin = (int)enmBedragType.pereenheid, BedragEuroMin = 12.5m, BedragEenheidMin = "m2",
				HasKostenPerKeerMax = true, BedragTypeMax = (int)enmBedragType.pereenheid, BedragEuroMax = 20m, BedragEenheidMax = "m2",
				HasStartjaarMin = true, StartjaarTypeMin = (int)enmJaarType.nazorgjaar, StartjaarMin = 3,
				HasEindjaarMax = true, EindJaarTypeMax = (int)enmJaarType.eeuwigdurend
			});
			return lijst;
		}

		private static KentalGroepEntity Opslaan(KentalGroepEntity lijst)
		{
			var trans = new Transaction(IsolationLevel.ReadCommitted, "opslaan");
			trans.Add(lijst);
			// Save(true) saves recursively, so the groups and the key figure are stored with the
			// list.
			lijst.Save(true);
			trans.Commit();
			return lijst;
		}
	}
}
