/*
 * Integration tests for the OrmRaming entity layer, each run against a new, empty data file built
 * from that part's SQL script. The constructor creates the file and points the static DbUtils
 * connection string at it, and Dispose clears the string and deletes the file. Every test builds
 * an estimate tree with NieuweRaming, stores it with Opslaan in one transaction, and checks it
 * through Heropen or direct collection fetches. Teksten counts the multilingual text rows that
 * belong to an entity, so the tests can check what deletes and the ghost-text cleaner leave
 * behind.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Xunit;

namespace Renneno.RnB.Tests
{
	/// <summary>
	/// 001 OrmRaming on an estimate file made from RnBRaming.sql: an estimate tree saved in one
	/// transaction, read back, changed, deleted, and the ghost-text cleanup.
	/// </summary>
	public class OrmRamingTests : IDisposable
	{
		private readonly string _bestand;

		public OrmRamingTests()
		{
			_bestand = TestBestanden.NieuwBestand("Renneno.RnB.OrmRaming", ".rnbR");
			// The connection string is static, so every entity call in the test reaches this file;
			// xUnit runs the tests of one class one after another, which keeps each test on its
			// own file.
			DbUtils.ActualConnectionString = "Data Source=" + _bestand;
		}

		public void Dispose()
		{
			DbUtils.ActualConnectionString = string.Empty;
			File.Delete(_bestand);
		}

		[Fact]
		public void Projectboom_InTransactieOpgeslagen_KomtViaLazyLoadingTerug()
		{
			KostenGroepEntity project = Opslaan(NieuweRaming());

			KostenGroepEntity terug = Heropen(project.KostenGroepId);
			Assert.Equal("Raming", terug.Naam);
			// Reads the German name stored by TekstSet, while Naam above gives the Dutch one
			// because Heropen sets CurrentTaal to nl.
			Assert.Equal("Storten", terug.MultilingualExtender.TekstGet(enmMLTekstVeldId.Naam, enmTaalIso.de, false));
			SettingAlgemeenEntity algemeen = Assert.Single(terug.SettingAlgemeen);
			Assert.Equal("Deponie", algemeen.LocatieNaam);
			Assert.Equal("Provincie", Assert.Single(algemeen.AlgParticipant).Naam);
			SettingFinancieelEntity financieel = Assert.Single(terug.SettingFinancieel);
			Assert.Equal(0.05f, financieel.Rente);
			// Sorted before comparing, because the order in which the fetched rows come back is
			// not fixed.
			Assert.Equal(new[] { 1980, 2000 }, financieel.Inflatie.Select(i => i.KalJaarVanaf).OrderBy(j => j));
			Assert.Equal(new[] { 5, 25 }, Assert.Single(terug.SettingFasering).Fase.Select(f => f.Duur).OrderBy(d => d));
			KostenGroepEntity groep = Assert.Single(terug.KostenGroepChildren);
			Assert.Equal("Afdichting", groep.Naam);
			KostenPostEntity post = Assert.Single(groep.KostenPost);
			Assert.Equal("Folie", post.Naam);
			Assert.Equal(1234.5m, Assert.Single(post.KostenPeriode).BedragEuro);
		}

		[Fact]
		public void WijzigingEnVerwijdering_OpgeslagenEnTeruggelezen()
		{
			KostenGroepEntity project = Opslaan(NieuweRaming());
			// Taken before the changes, so this instance still holds its loaded texts and its id
			// for the checks after the delete.
			KostenPostEntity post = project.KostenGroepChildren[0].KostenPost[0];
			Guid periodeId = post.KostenPeriode[0].KostenPeriodeId;

			project.SettingFinancieel[0].Rente = 0.04f;
			project.Naam = "Raming 2";
			// Saving the same tree again writes the changed name and rate as updates to existing
			// rows.
			Opslaan(project);
			var trans = new Transaction(IsolationLevel.ReadCommitted, "verwijder");
			// The entity must join the transaction before Delete, so the delete runs in it and
			// only lands on Commit.
			trans.Add(post);
			post.Delete();
			trans.Commit();

			KostenGroepEntity terug = Heropen(project.KostenGroepId);
			Assert.Equal("Raming 2", terug.Naam);
			Assert.Equal(0.04f, terug.SettingFinancieel[0].Rente);
			Assert.Empty(terug.KostenGroepChildren[0].KostenPost);
			var perioden = new KostenPeriodeCollection();
			// Fetches the period by its id straight from the file to show that deleting the post
			// also removed its period.
			perioden.GetMulti(KostenPeriodeFields.KostenPeriodeId == periodeId);
			Assert.Empty(perioden);
			// Zero because this post instance had its name texts loaded, unlike the new instance
			// deleted in the cleaner test.
			Assert.Equal(0, Teksten(post.KostenPostId));
		}

		[Fact]
		public void MLTekstCleaner_VerwijdertSpookteksten()
		{
			KostenGroepEntity project = Opslaan(NieuweRaming());
			KostenPostEntity post = project.KostenGroepChildren[0].KostenPost[0];
			// A post deleted without its texts loaded leaves them behind, as does an empty text.
			new KostenPostEntity(post.KostenPostId).Delete();
			// Saves a text row with no text set, one of the ghost cases the cleaner should remove.
			new MltekstEntity { Id = Guid.NewGuid(), TaalId = (byte)enmTaalIso.nl, EntiteitTypeId = (byte)enmMLEntiteitTypeID.KostenGroepEntity, EntiteitId = project.KostenGroepId, VeldId = (byte)enmMLTekstVeldId.Opmerkingen }.Save();
			Assert.Equal(1, Teksten(post.KostenPostId));
			// Three rows: the project's Dutch and German names plus the empty Opmerkingen row.
			Assert.Equal(3, Teksten(project.KostenGroepId));

			// Uses its own connection from DbUtils, so it works on the same test file.
			MLTekstCleaner.DeleteGhostMLTekstRecords(DbUtils.CreateConnection());

			Assert.Equal(0, Teksten(post.KostenPostId));
			// From 3 to 2: only the empty row goes, while the two real name texts stay.
			Assert.Equal(2, Teksten(project.KostenGroepId));
		}

		/// <summary>An estimate as winMain/MainDAL build it: project with its settings, a group, a post and a period; names in two languages.</summary>
		private static KostenGroepEntity NieuweRaming()
		{
			var project = new KostenGroepEntity { KostenGroepId = Guid.NewGuid(), KostenGroepType = (int)enmKostenGroepType.projectComplex };
			project.AddTaal(enmTaalIso.nl);
			project.AddTaal(enmTaalIso.de);
			// Set after both languages are added, so the MultilingualExtender.Naam assignments
			// below write Dutch text.
			project.CurrentTaal = enmTaalIso.nl;

			// AddNew puts the setting in the project's collection, so the recursive save stores it
			// with the project.
			SettingAlgemeenEntity algemeen = project.SettingAlgemeen.AddNew();
			algemeen.SettingAlgemeenId = Guid.NewGuid();
			algemeen.LocatieNaam = "Deponie";
			algemeen.AlgParticipant.Add(new AlgParticipantEntity { AlgParticipantId = Guid.NewGuid(), Rol = "Eigenaar", Naam = "Provincie" });

			SettingFinancieelEntity financieel = project.SettingFinancieel.AddNew();
			financieel.SettingFinancieelId = Guid.NewGuid();
			financieel.Rente = 0.05f;
			financieel.AanvangsjaarNcwcalc = 2030;
			financieel.JaarPrijspeil = 2020;
			foreach (int jaar in new[] { 1980, 2000 })
				financieel.Inflatie.Add(new InflatieEntity { InflatieId = Guid.NewGuid(), KalJaarVanaf = jaar, InflatiePerc = 2f });

			SettingFaseringEntity fasering = project.SettingFasering.AddNew();
			fasering.SettingFaseringId = Guid.NewGuid();
			fasering.FaseringOptie = (int)enmFaseringsType.concreet;
			for (int i = 0; i < 2; i++)
				fasering.Fase.Add(new FaseEntity { FaseId = Guid.NewGuid(), SortNr = i, Duur = i == 0 ? 5 : 25 });

			var groep = new KostenGroepEntity { KostenGroepId = Guid.NewGuid(), KostenGroepType = (int)enmKostenGroepType.kostengroep, SortNr = 0 };
			project.KostenGroepChildren.Add(groep);
			var post = new KostenPostEntity { KostenPostId = Guid.NewGuid(), KostenpostType = (int)enmKostenpostType.standaardPost, SortNr = 0 };
			groep.KostenPost.Add(post);
			post.KostenPeriode.Add(new KostenPeriodeEntity
			{
				KostenPeriodeId = Guid.NewGuid(), BedragType = (int)enmBedragType.vastbedrag, BedragEuro = 1234.5m,
				StartjaarType = (int)enmJaarType.nazorgjaar, Startjaar = 1, EindJaarType = (int)enmJaarType.eeuwigdurend, FreqType = (int)enmFreqType.eenmalig
			});

			project.MultilingualExtender.Naam = "Raming";
			project.MultilingualExtender.TekstSet(enmMLTekstVeldId.Naam, enmTaalIso.de, "Storten");
			groep.MultilingualExtender.Naam = "Afdichting";
			post.MultilingualExtender.Naam = "Folie";
			return project;
		}

		/// <summary>Saves the whole tree in one transaction, as MainDAL.EntityToDb does.</summary>
		private static KostenGroepEntity Opslaan(KostenGroepEntity project)
		{
			var trans = new Transaction(IsolationLevel.ReadCommitted, "opslaan");
			trans.Add(project);
			// Sets the timestamp before the save so it is written in the same transaction.
			project.Saved = DateTime.Now;
			// True saves the whole related graph, not only the project row.
			project.Save(true);
			trans.Commit();
			return project;
		}

		private static KostenGroepEntity Heropen(Guid id)
		{
			var project = new KostenGroepEntity(id);
			// Without this, Naam on the reopened project would not pick the Dutch text the asserts
			// expect.
			project.CurrentTaal = enmTaalIso.nl;
			return project;
		}

		private static int Teksten(Guid entiteitId)
		{
			var teksten = new MltekstCollection();
			// Fetches every text row whose EntiteitId matches, in all languages and fields.
			teksten.GetMulti(MltekstFields.EntiteitId == entiteitId);
			return teksten.Count;
		}
	}
}
