/*
 * Runs the editing flows of the main window, detail panels, lock, language and key-figure screens
 * through MainDAL, the tasks and the entities, then reads every result back from a fresh data file
 * instead of trusting objects in memory. xUnit builds a new instance for each test, so the
 * constructor gives every test its own empty estimate file and message collector, and Dispose
 * clears both static connection strings and deletes every file made. A key-figure file exists only
 * in tests that call NieuwKentallenBestand, which must happen before any key-figure entity is
 * created. Opslaan, NieuweRaming, NieuweGroep and StandaardPost save through MainDAL.EntityToDb
 * and fail the test on a refusal, while Heropen, Rijen and Teksten re-read rows for the asserts.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Renneno.CommonLib;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmKentallen.CollectionClasses;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.Interfaces;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.Tasks;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Xunit;
using RamingDbUtils = Renneno.RnB.OrmRaming.HelperClasses.DbUtils;
using KentallenDbUtils = Renneno.RnB.OrmKentallen.HelperClasses.DbUtils;

namespace Renneno.RnB.Tests
{
	/// <summary>
	/// The GUI's editing jobs (winMain, the detail controls, winVergrendeling, windatataalselectie,
	/// winVertaalFormBig, winBasiskentallen) through the same MainDAL, task and entity calls, on files
	/// made from the schema scripts; every result is read back from the file.
	/// </summary>
	public class MainDalTests : IDisposable
	{
		/// <summary>
		/// Collects what the tasks report through the static TaskBase.UserInformer; tests look in
		/// Meldingen for pairs of message text and type code.
		/// </summary>
		private readonly TestInformer _informer = new TestInformer();
		/// <summary>
		/// Every data file made by NieuwBestand, so Dispose can delete each one.
		/// </summary>
		private readonly List<string> _bestanden = new List<string>();

		public MainDalTests()
		{
			// UserInformer and the connection strings are static, so every instance sets them
			// again before its test runs.
			TaskBase.UserInformer = _informer;
			// All raming entity reads and writes in a test go to this file, including Heropen and
			// the Rijen counts.
			RamingDbUtils.ActualConnectionString = "Data Source=" + NieuwBestand("Renneno.RnB.OrmRaming", ".rnbR");
		}

		public void Dispose()
		{
			// Both strings are reset, even the key-figure one that most tests never set, so no
			// static connection string is left pointing at a file deleted below.
			RamingDbUtils.ActualConnectionString = string.Empty;
			KentallenDbUtils.ActualConnectionString = string.Empty;
			// The files are deleted only after the connection strings are cleared.
			foreach (string bestand in _bestanden)
				File.Delete(bestand);
		}

		[Fact]
		public void NieuweRaming_HeeftNaHeropenenInstellingenEnStandaardInflatie()
		{
			// winMain "AddRaming"
			var raming = MainDAL.AddKostenGroep(null, "Stortplaats", enmKostenGroepType.projectComplex, 2015, enmTaalIso.nl);
			string fout;
			// EntityToDb reports a refusal through fout; passing it as the assert message shows
			// the reason when the save fails.
			Assert.True(MainDAL.EntityToDb(raming, true, out fout), fout);

			var terug = Heropen(raming.KostenGroepId);
			Assert.Equal("Stortplaats", terug.Naam);
			// The new estimate holds only the language it was created with.
			Assert.Equal(new[] { enmTaalIso.nl }, terug.GetTalenAlsList().ToArray());
			Assert.Single(terug.SettingAlgemeen);
			var financieel = Assert.Single(terug.SettingFinancieel);
			Assert.Equal(2015, financieel.JaarPrijspeil);
			// The interest rate, the single inflation row from 1980 at 2 percent and the concrete
			// phasing option below are defaults that the test never sets.
			Assert.Equal(0.05f, financieel.Rente);
			var inflatie = Assert.Single(financieel.Inflatie);
			Assert.Equal(1980, inflatie.KalJaarVanaf);
			Assert.Equal(2f, inflatie.InflatiePerc);
			Assert.Equal((int)enmFaseringsType.concreet, Assert.Single(terug.SettingFasering).FaseringOptie);
		}

		[Fact]
		public void RamingOpenen_RuimtSpookteksten_HaaltBoomOp_MeldtOntbrekendeInstelling()
		{
			var raming = NieuweRaming();
			var groep = NieuweGroep(raming, "Afdichting");
			var post = StandaardPost(groep, "Folie", 1000m);
			// A post deleted without its texts leaves them behind; the general setting is lost.
			new KostenPostEntity(post.KostenPostId).Delete();
			// Deleting the estimate's only general setting gives the deep fetch a missing setting
			// to report.
			new SettingAlgemeenEntity(raming.SettingAlgemeen[0].SettingAlgemeenId).Delete();
			// One text row, the deleted post's name, is still in the file before the estimate is
			// opened.
			Assert.Equal(1, Teksten(post.KostenPostId));

			// winMain.DisplayEntity, run on this thread
			var geopend = new KostenGroepEntity(raming.KostenGroepId);
			// The task returns true even though it finds leftover texts and a missing setting; it
			// reports both instead of failing.
			Assert.True(new TaskDeepFetchRaming(true, null, null).Run(geopend, enmTaalIso.nl));

			// The leftover texts of the deleted post are removed while the live group's name text
			// stays.
			Assert.Equal(0, Teksten(post.KostenPostId));
			Assert.Equal(1, Teksten(groep.KostenGroepId));
			// Error1 is reported with type code 2 and Error2 is not, so only one of the two checks
			// fired.
			Assert.Contains(new KeyValuePair<string, int>(MUI.TaskDeepFetchRaming_Error1, 2), _informer.Meldingen);
			Assert.DoesNotContain(new KeyValuePair<string, int>(MUI.TaskDeepFetchRaming_Error2, 2), _informer.Meldingen);
			// The message names the group by its path in capitals, parent and child joined by " >
			// ".
			Assert.Contains(_informer.Meldingen, m => m.Key.Contains("'STORTPLAATS > AFDICHTING'"));
			Assert.Equal("Afdichting", Assert.Single(geopend.KostenGroepChildren).Naam);
		}

		[Fact]
		public void Kostenstructuur_PostenToevoegen_KopierenEnKnippenPlakken()
		{
			var raming = NieuweRaming();
			var groep = NieuweGroep(raming, "Afdichting");
			// UC_DetailInstellingenFasering: the group gets its own phasing ("Zelf")
			MainDAL.AddSettingFasering(groep).FaseringOptie = (int)enmFaseringsType.concreet;
			Opslaan(groep);
			var doel = NieuweGroep(raming, "Drainage");
			var standaard = StandaardPost(groep, "Folie", 1000m);
			// winMain "AddKostenPostAggr" and "AddKostenPostNCW", then the detail saved
			var aggregaat = MainDAL.AddKostenpost(groep, MUI.NieuweAggrPost, enmKostenpostType.aggregatiePost);
			// The formula refers to the standard post by its id in braces, so the aggregation is
			// twice that post's amount.
			aggregaat.KostenPeriode[0].AggregatieFormule = "{" + standaard.KostenPostId + "}*2";
			Opslaan(aggregaat);
			var ncw = MainDAL.AddKostenpost(groep, MUI.risico, enmKostenpostType.ncwPost);
			// The entered NCW value is read back at the end as the period's calculated result,
			// 5000.
			ncw.Ncwinvoer = 5000m;
			Opslaan(ncw);

			// winMain "Paste": a copy is saved from the detail afterwards, a cut is saved by MainDAL
			string fout;
			KostenPostEntity postKopie;
			// A copied post comes back unsaved, so it is saved here as the detail panel would.
			Assert.True(MainDAL.CopyPaste(standaard, doel, out postKopie, out fout), fout);
			Opslaan(postKopie);
			KostenGroepEntity groepKopie;
			// The group is copied into its own parent; the copy's name gets the " (kopie)" suffix
			// checked below.
			Assert.True(MainDAL.CopyPaste(groep, raming, out groepKopie, out fout), fout);
			Opslaan(groepKopie);
			// A cut is saved by MainDAL itself, so no Opslaan follows.
			Assert.True(MainDAL.CutPaste(ncw, doel, out fout), fout);
			// The group copy leaves the estimate's top level and ends up inside Drainage.
			Assert.True(MainDAL.CutPaste(groepKopie, doel, out fout), fout);

			var terug = Heropen(raming.KostenGroepId);
			string kopie = string.Format(" ({0})", MUI.kopie);
			// Only the two original groups remain at the top because the copy moved into Drainage.
			Assert.Equal(new[] { "Afdichting", "Drainage" }, Namen(terug.KostenGroepChildren));
			var terugGroep = Groep(terug, "Afdichting");
			var terugDoel = Groep(terug, "Drainage");
			Assert.Equal(new[] { "Folie", MUI.NieuweAggrPost }, Namen(terugGroep.KostenPost));
			Assert.Equal(new[] { "Folie" + kopie, MUI.risico }, Namen(terugDoel.KostenPost));
			Assert.Equal(1000m, terugDoel.KostenPost.Single(p => p.Naam == "Folie" + kopie).KostenPeriode[0].BedragEuro);
			Assert.Equal(5000m, terugDoel.KostenPost.Single(p => p.Naam == MUI.risico).KostenPeriode[0].NcwcalcResult);

			var terugKopie = Groep(terugDoel, "Afdichting" + kopie);
			// The copied group gets its own phasing setting row with a new id rather than sharing
			// the original's.
			Assert.NotEqual(groep.SettingFasering[0].SettingFaseringId, Assert.Single(terugKopie.SettingFasering).SettingFaseringId);
			Assert.Equal(new[] { "Folie", MUI.NieuweAggrPost, MUI.risico }, Namen(terugKopie.KostenPost));
			var kopieStandaard = terugKopie.KostenPost.Single(p => p.Naam == "Folie");
			Assert.NotEqual(standaard.KostenPostId, kopieStandaard.KostenPostId);
			// The copy's aggregation formula is rewritten to point at the copied standard post,
			// not at the original.
			Assert.Equal("{" + kopieStandaard.KostenPostId + "}*2",
				terugKopie.KostenPost.Single(p => p.Naam == MUI.NieuweAggrPost).KostenPeriode[0].AggregatieFormule);

			// A group cut and pasted into its own subtree is refused
			Assert.False(MainDAL.CutPaste(doel, groepKopie, out fout));
			Assert.Equal(MUI.BoomstructuurVerplaatsingError, fout);

			// A group holding a phased post, pasted without a target group, is refused with the message
			MainDAL.KostenpostSetGefaseerd(standaard);
			// A null target is what makes this paste refuse with the phased-post message.
			Assert.False(MainDAL.CopyPaste(groep, null, out groepKopie, out fout));
			Assert.Equal(MUI.WinMainRaming_PlakKostenpostError1Message, fout);
		}

		[Fact]
		public void Kostenstructuur_VerplaatsenEnVerwijderenTotInHetBestand()
		{
			var raming = NieuweRaming();
			var groep = NieuweGroep(raming, "Afdichting");
			var a = StandaardPost(groep, "A", 100m);
			var b = StandaardPost(groep, "B", 100m);
			var c = StandaardPost(groep, "C", 100m);
			var sub = NieuweGroep(groep, "Sub");
			var d = StandaardPost(sub, "D", 100m);

			// winMain.ucTree1_MoveSortRequested: A dropped on C
			Assert.True(MainDAL.SortNrMoveBefore(groep.KostenPost, a, c, true));
			var posten = Groep(Heropen(raming.KostenGroepId), "Afdichting").KostenPost;
			Assert.Equal(new[] { 0, 1, 2 }, posten.Select(p => p.SortNr).OrderBy(n => n));
			Assert.Equal(new[] { "B", "A", "C" }, posten.OrderBy(p => p.SortNr).Select(p => p.Naam));

			// winMain.DoEditActie(Verwijderen) on a post and on a group holding a post
			string fout;
			// Each delete is made on the item's parent collection, so the item leaves the
			// collection as well as the file.
			Assert.True(MainDAL.DeleteAndRemoveItemFromCollection(b.KostenGroep, b, out fout), fout);
			// Deleting Sub also removes its post D and D's period, as the row counts below show.
			Assert.True(MainDAL.DeleteAndRemoveItemFromCollection(sub.KostenGroep, sub, out fout), fout);

			var terug = Groep(Heropen(raming.KostenGroepId), "Afdichting");
			Assert.Empty(terug.KostenGroepChildren);
			Assert.Equal(new[] { "A", "C" }, terug.KostenPost.Select(p => p.Naam).OrderBy(n => n));
			// The remaining posts are renumbered to 0 and 1 after B is removed.
			Assert.Equal(new[] { 0, 1 }, terug.KostenPost.Select(p => p.SortNr).OrderBy(n => n));
			Assert.Equal(0, Rijen(new KostenPostCollection(), KostenPostFields.KostenGroepId == sub.KostenGroepId));
			Assert.Equal(0, Rijen(new KostenPeriodeCollection(), KostenPeriodeFields.KostenPostId == d.KostenPostId));
			Assert.Equal(0, Rijen(new KostenPeriodeCollection(), KostenPeriodeFields.KostenPostId == b.KostenPostId));

			// A move after the delete saves the group's posts again: the deleted post's removal
			// tracker takes no moved post along.
			Assert.True(MainDAL.SortNrMoveBefore(groep.KostenPost, c, a, true));
			Assert.Equal(new[] { "C", "A" }, Groep(Heropen(raming.KostenGroepId), "Afdichting").KostenPost.OrderBy(p => p.SortNr).Select(p => p.Naam));

			// A delete inside a caller's transaction is committed or rolled back by that caller
			ITransaction transactie = MainDAL.GetTransactionMgr(new KostenGroepCollection().EntityFactoryToUse.ToString());
			// Adding a to the transaction makes the following delete part of it, so the rollback
			// below restores the row.
			transactie.Add(a);
			Assert.True(MainDAL.DeleteAndRemoveItemFromCollection(a.KostenGroep, a, out fout), fout);
			transactie.Rollback();
			// The post row is still in the file after the rollback.
			Assert.Equal(1, Rijen(new KostenPostCollection(), KostenPostFields.KostenPostId == a.KostenPostId));
		}

		[Fact]
		public void DetailOpslaan_HerberekentNcw_WeigertOngeldigeInvoer_OngedaanMetRefetch()
		{
			var raming = NieuweRaming();
			var post = StandaardPost(raming, "Folie", 1000m);
			Guid periodeId = post.KostenPeriode[0].KostenPeriodeId;
			// The NCW stored for 1000 serves as the baseline for the changed amount.
			decimal ncwBij1000 = new KostenPeriodeEntity(periodeId).NcwcalcResult;
			Assert.True(ncwBij1000 > 0);

			// winMain.DoEditActie(Opslaan) after the amount was changed
			post.KostenPeriode[0].BedragEuro = 2000m;
			Opslaan(post);
			var periode = new KostenPeriodeEntity(periodeId);
			Assert.Equal((int)enmNCWcalcResultType.calculatieSuccesvol, periode.NcwcalcResultType);
			// Doubling the amount doubles the NCW, compared to two decimal places.
			Assert.Equal(ncwBij1000 * 2, periode.NcwcalcResult, 2);

			// A post without a name is refused with its message, then undone (AnnuleerOpgeslagen)
			post.Naam = string.Empty;
			post.Samenloop = 50f;
			string fout;
			Assert.False(MainDAL.EntityToDb(post, true, out fout));
			Assert.Equal(MUI.NaamIsVerplicht, fout);
			// Taking back the kept periods and refetching restores the saved name and overlap; the
			// overlap returns to 0, its saved value.
			MainDAL.PullALLPeriodeFromKostenperiodeRET(post);
			MainDAL.Refetch(post);
			Assert.Equal("Folie", post.Naam);
			Assert.Equal(0f, post.Samenloop);
		}

		[Fact]
		public void Fasering_AanUitEnOngedaan_TotInHetBestand()
		{
			var raming = NieuweRaming();
			// The estimate's own phasing setting, made with the estimate, receives the two phases.
			var fasering = raming.SettingFasering[0];
			var aanleg = MainDAL.AddFase(fasering, "Aanleg");
			aanleg.Duur = 5;
			var beheer = MainDAL.AddFase(fasering, "Beheer");
			beheer.Duur = 10;
			Opslaan(fasering);
			var post = StandaardPost(raming, "Folie", 1000m);
			Guid ongefaseerdId = post.KostenPeriode[0].KostenPeriodeId;

			// UC_DetailKostenpost.radFasering_Changed (on), then undone
			MainDAL.KostenpostSetGefaseerd(post);
			// Switching to phased empties the post's periods in memory only; nothing is saved yet.
			Assert.Empty(post.KostenPeriode);
			MainDAL.PullALLPeriodeFromKostenperiodeRET(post);
			MainDAL.Refetch(post);
			Assert.False(post.IsGefaseerd);
			// The undo brings back the very same unphased period, with its original id.
			Assert.Equal(ongefaseerdId, Assert.Single(post.KostenPeriode).KostenPeriodeId);

			// On again, both phases checked (chkFase_CheckedChanged), saved
			MainDAL.KostenpostSetGefaseerd(post);
			foreach (var fase in new[] { aanleg, beheer })
			{
				// A period kept for this phase is reused if there is one; otherwise a new phased
				// period is added.
				var periode = MainDAL.PullPeriodeFromKostenperiodeRET(post, fase) ?? MainDAL.AddKostenperiodeGefaseerd(post, fase);
				periode.BedragType = (int)enmBedragType.vastbedrag;
				periode.BedragEuro = 500m;
				periode.FreqValue = 1;
			}
			Opslaan(post);
			var gefaseerd = new KostenPostEntity(post.KostenPostId);
			Assert.True(gefaseerd.IsGefaseerd);
			Assert.Equal(new[] { aanleg.FaseId, beheer.FaseId }.OrderBy(f => f), gefaseerd.KostenPeriode.Select(p => p.FaseId.Value).OrderBy(f => f));
			// Saving the phased post removes the old unphased period row from the file.
			Assert.Equal(0, Rijen(new KostenPeriodeCollection(), KostenPeriodeFields.KostenPeriodeId == ongefaseerdId));

			// Off again, saved: one period from year 1 on
			MainDAL.KostenpostSetOngefaseerd(post);
			Opslaan(post);
			var ongefaseerd = new KostenPostEntity(post.KostenPostId);
			Assert.False(ongefaseerd.IsGefaseerd);
			var enige = Assert.Single(ongefaseerd.KostenPeriode);
			Assert.Null(enige.FaseId);
			Assert.Equal(1, enige.Startjaar);
		}

		[Fact]
		public void DubbeleSleutel_GeeftDeMeldingVanMainDal()
		{
			// An estimate saved again as new into the file that already holds it (as an import would)
			var raming = NieuweRaming();
			var nogmaals = Heropen(raming.KostenGroepId);
			// The second entity for the same row is marked as new, so the save tries to insert the
			// same keys again.
			nogmaals.MarkeerTreeAsNew();
			string fout;
			Assert.False(MainDAL.EntityToDb(nogmaals, true, out fout));
			Assert.Equal(MUI.TaskMuteerData_SaveDuplicateKeyError, fout);
			// The refused insert leaves one estimate row; a null filter counts every row.
			Assert.Equal(1, Rijen(new KostenGroepCollection(), null));
		}

		[Fact]
		public void Instellingen_FasesInflatieInvoeritemEnDeelnemer_VerwijderdeRijenGewist()
		{
			var raming = NieuweRaming();
			// UC_DetailInstellingenFasering: three phases added, then the third moved up and the first deleted
			var fasering = raming.SettingFasering[0];
			// Each phase is given a duration of 1 before the first save.
			var fases = new[] { "Aanleg", "Beheer", "Nazorg" }.Select(n => MainDAL.AddFase(fasering, n)).ToList();
			fases.ForEach(f => f.Duur = 1);
			Opslaan(fasering);
			MainDAL.ChangeSortNr<FaseEntity>(fasering.Fase, fases[2], false, false);
			// Without a removed-entities tracker the removal below would not reach the file on the
			// next save.
			if (fasering.Fase.RemovedEntitiesTracker == null)
				fasering.Fase.RemovedEntitiesTracker = new FaseCollection();
			MainDAL.RemoveItemFromCollection(fasering, fases[0], false);
			Opslaan(fasering);
			// UC_DetailInstellingenFinancieel: two inflation rows added, then one deleted
			var financieel = raming.SettingFinancieel[0];
			var inflatie2020 = MainDAL.AddInflatie(financieel);
			inflatie2020.KalJaarVanaf = 2020;
			inflatie2020.InflatiePerc = 3f;
			var inflatie2030 = MainDAL.AddInflatie(financieel);
			inflatie2030.KalJaarVanaf = 2030;
			inflatie2030.InflatiePerc = 4f;
			Opslaan(financieel);
			if (financieel.Inflatie.RemovedEntitiesTracker == null)
				financieel.Inflatie.RemovedEntitiesTracker = new InflatieCollection();
			MainDAL.RemoveItemFromCollection(financieel, inflatie2030, false);
			Opslaan(financieel);
			// uc_detailAlgemeen: two input items and a participant added, then one item deleted
			var algemeen = raming.SettingAlgemeen[0];
			MainDAL.AddAlgInvoerItem(algemeen, "item 1").Waarde = "Noord";
			var item2 = MainDAL.AddAlgInvoerItem(algemeen, "item 2");
			var deelnemer = MainDAL.AddAlgParticipant(algemeen);
			deelnemer.Rol = "Opdrachtgever";
			deelnemer.Naam = "Provincie";
			Opslaan(algemeen);
			if (algemeen.AlgInvoerItem.RemovedEntitiesTracker == null)
				algemeen.AlgInvoerItem.RemovedEntitiesTracker = new AlgInvoerItemCollection();
			MainDAL.RemoveItemFromCollection(algemeen, item2, false);
			Opslaan(algemeen);

			var terug = Heropen(raming.KostenGroepId);
			var terugFases = terug.SettingFasering[0].Fase.OrderBy(f => f.SortNr).ToList();
			// Nazorg moved to the front and Aanleg was deleted, leaving Nazorg, Beheer renumbered
			// 0 and 1.
			Assert.Equal(new[] { "Nazorg", "Beheer" }, terugFases.Select(f => f.MultilingualExtender.Naam));
			Assert.Equal(new[] { 0, 1 }, terugFases.Select(f => f.SortNr));
			// The default 1980 row and the 2020 row remain; the removed 2030 row is gone from the
			// file.
			Assert.Equal(new[] { 1980, 2020 }, terug.SettingFinancieel[0].Inflatie.Select(i => i.KalJaarVanaf).OrderBy(j => j));
			var terugItem = Assert.Single(terug.SettingAlgemeen[0].AlgInvoerItem);
			Assert.Equal("item 1", terugItem.Sleutel);
			Assert.Equal("Noord", terugItem.Waarde);
			Assert.Equal("Provincie", Assert.Single(terug.SettingAlgemeen[0].AlgParticipant).Naam);

			// SortNr gaps found on display are repaired and saved (UC_DetailInstellingenFasering)
			terugFases[1].SortNr = 7;
			terugFases[1].Save();
			var hersteld = Heropen(raming.KostenGroepId).SettingFasering[0];
			// The second argument true makes the repaired numbers reach the file, as the re-read
			// shows.
			MainDAL.SortNrNormalize(hersteld.Fase, true);
			Assert.Equal(new[] { 0, 1 }, Heropen(raming.KostenGroepId).SettingFasering[0].Fase.Select(f => f.SortNr).OrderBy(n => n));
		}

		[Fact]
		public void Kentallenlijst_ToevoegenOpslaanEnVerwijderen()
		{
			// This points the static key-figure connection at a fresh file before any key-figure
			// entity is made.
			NieuwKentallenBestand();
			// winBasiskentallen "AddLijst", "AddKentalGroep", "AddKental", each saved from the detail
			var lijst = MainDAL.AddKentalGroep(null, MUI.WinMainBasiskental_NieuweBasiskentallenlijst);
			Opslaan(lijst);
			var groep = MainDAL.AddKentalGroep(lijst, MUI.WinMainBasiskental_NieuweGroep);
			Opslaan(groep);
			var kental = MainDAL.AddKental(groep, MUI.WinMainBasiskental_NieuwBasiskental);
			kental.Naam = "Maaien";
			kental.Omstandigheden = "Grasland";
			Opslaan(kental);

			var lijsten = KentallenLijsten();
			var terug = Assert.Single(lijsten);
			Assert.True(terug.IsProject);
			Assert.Equal(DateTime.Today.Year, terug.JaarPrijspeil);
			Assert.Equal("Maaien", Assert.Single(Assert.Single(terug.KentalGroepChildren).Kental).Naam);

			// winBasiskentallen.DeleteEntity on the list
			string fout;
			// The cast reaches the list's parent collection; deleting the list also removes its
			// groups and key figures, as the counts show.
			Assert.True(MainDAL.DeleteAndRemoveItemFromCollection(((IKentalgroepChild)terug).KentalGroep, terug, out fout), fout);
			Assert.Empty(KentallenLijsten());
			Assert.Equal(0, Rijen(new KentalGroepCollection(), null));
			Assert.Equal(0, Rijen(new KentalCollection(), null));
		}

		[Fact]
		public void KentalToepassen_OpPeriodeEnOpPost_MetPrijspeilcorrectie()
		{
			string kentallenbestand = NieuwKentallenBestand();
			var lijst = MainDAL.AddKentalGroep(null, "Lijst");
			lijst.JaarPrijspeil = 2010;
			Opslaan(lijst);
			var nieuwKental = MainDAL.AddKental(lijst, "Maaien");
			nieuwKental.Omstandigheden = "Grasland";
			// Both the minimum and the maximum are filled in, so the applied values lie between
			// them.
			nieuwKental.HasKostenPerKeerMin = nieuwKental.HasKostenPerKeerMax = true;
			nieuwKental.BedragTypeMin = nieuwKental.BedragTypeMax = (int)enmBedragType.vastbedrag;
			nieuwKental.BedragEuroMin = 100m;
			nieuwKental.BedragEuroMax = 200m;
			nieuwKental.HasFrequentieMin = nieuwKental.HasFrequentieMax = true;
			nieuwKental.FreqTypeMin = nieuwKental.FreqTypeMax = (int)enmFreqType.keerperjaar;
			nieuwKental.FreqValueMin = 3;
			// Frequencies 3 and 1 give 2 times a year, and amounts 100 and 200 give 150 before the
			// price correction.
			nieuwKental.FreqValueMax = 1;
			Opslaan(nieuwKental);
			// The key figure that gets applied is read back from the key-figure file.
			var kental = new KentalEntity(nieuwKental.KentalId);

			var raming = NieuweRaming();
			var opPeriode = StandaardPost(raming, "Folie", 1000m);
			var opPost = StandaardPost(raming, "Gras", 1000m);

			// winMain.ApplyBasiskental: price level of the list (2010) to that of the estimate (2015)
			var financieel = opPeriode.KostenPeriode[0].GetSettingFinancieel();
			// From the list's 2010 price level to the estimate's 2015 at the default 2 percent
			// gives 1.02 to the fifth power, about 1.10408.
			double factor = new InflatieCorrectieCalculator(financieel, null).GetInflatiefactor(kental.KentalGroep.GetProject().JaarPrijspeil.Value, financieel.JaarPrijspeil);
			Assert.Equal(Math.Pow(1.02, 5), factor, 5);
			// The key figure is applied once to a single period and once to a whole post; both
			// must give the same period values.
			Assert.True(MainDAL.ApplyBasisKental(opPeriode.KostenPeriode[0], kental, kentallenbestand, factor));
			Opslaan(opPeriode);
			Assert.True(MainDAL.ApplyBasisKental(opPost, kental, kentallenbestand, factor));
			Opslaan(opPost);

			foreach (var post in new[] { opPeriode, opPost })
			{
				var periode = new KostenPeriodeEntity(post.KostenPeriode[0].KostenPeriodeId);
				// With the factor above, 150 becomes about 165.61.
				Assert.Equal(150m * (decimal)factor, periode.BedragEuro.Value, 2);
				Assert.Equal((int)enmFreqType.keerperjaar, periode.FreqType);
				Assert.Equal(2, periode.FreqValue);
				Assert.Equal(kental.KentalId, periode.KentalId);
				// read back in three parts by UC_DetailKostenpostPeriodeTab
				Assert.Equal(new[] { kentallenbestand, "Lijst", "Maaien" }, periode.KentalInfo.Split('~').Select(deel => deel.Trim()));
			}
		}

		[Fact]
		public void Vergrendelen_SlaatDeWachtwoordhashOp()
		{
			var raming = NieuweRaming();
			// winVergrendeling.btnOK_Click, turnOn
			string hash = new SecurityToolbox().GetMD5string("geheim");
			raming.SessieOntgrendeld = false;
			raming.PasswordHash = hash;
			string fout;
			// The boolean result is not checked here; an empty fout is what shows the save went
			// through.
			MainDAL.EntityToDb(raming, false, out fout);
			Assert.Equal(string.Empty, fout);

			var terug = Heropen(raming.KostenGroepId);
			// A stored hash with the session not unlocked reads back as locked.
			Assert.True(terug.IsVergrendeld);
			Assert.Equal(new SecurityToolbox().GetMD5string("geheim"), terug.PasswordHash);
			Assert.NotEqual(new SecurityToolbox().GetMD5string("fout"), terug.PasswordHash);
		}

		[Fact]
		public void EenvoudigeRaming_WordtComplex()
		{
			var raming = NieuweRaming(enmKostenGroepType.projectEenvoudig);
			// winMain.ucDetail1_KostengroepTypeComplexRequested
			raming.MaakComplex();
			string fout;
			Assert.True(MainDAL.EntityToDb(raming, false, out fout), fout);

			var terug = Heropen(raming.KostenGroepId);
			Assert.Equal((int)enmKostenGroepType.projectComplex, terug.KostenGroepType);
			// After the change the estimate holds exactly one financial setting.
			Assert.Single(terug.SettingFinancieel);
		}

		[Fact]
		public void Datatalen_ToevoegenVertalenEnVerwijderen()
		{
			var raming = NieuweRaming();
			var post = StandaardPost(raming, "Folie", 1000m);
			// windatataalselectie: English checked
			raming.AddTaal(enmTaalIso.en);
			string fout;
			Assert.True(MainDAL.EntityToDb(raming, false, out fout), fout);

			// winVertaalFormBig: the names of the estimate and of the post translated
			var alleTeksten = new MltekstCollection();
			// Gathers the multilingual text rows of the estimate and every descendant, now in both
			// languages.
			raming.AppendAllDescendantMLTeksten(alleTeksten);
			Vertaal(alleTeksten, raming.KostenGroepId, "Landfill");
			Vertaal(alleTeksten, post.KostenPostId, "Liner");

			var terug = Heropen(raming.KostenGroepId);
			// The Dutch names stay as they were; the English texts show only after switching
			// CurrentTaal.
			Assert.Equal(new[] { "Stortplaats", "Folie" }, new[] { terug.Naam, terug.KostenPost[0].Naam });
			terug.CurrentTaal = enmTaalIso.en;
			Assert.Equal(new[] { "Landfill", "Liner" }, new[] { terug.Naam, terug.KostenPost[0].Naam });

			// windatataalselectie, working in Dutch: English unchecked
			terug.CurrentTaal = enmTaalIso.nl;
			ITransaction transactie = MainDAL.GetTransactionMgr(new KostenGroepCollection().EntityFactoryToUse.ToString());
			// The English texts are deleted in a transaction that is committed before the language
			// is removed and the estimate saved.
			terug.MultilingualExtender.DeleteVertalingen(new List<enmTaalIso> { enmTaalIso.en }, transactie);
			transactie.Commit();
			terug.RemoveTaal(enmTaalIso.en);
			Assert.True(MainDAL.EntityToDb(terug, false, out fout), fout);

			var weer = Heropen(raming.KostenGroepId);
			Assert.Equal(new[] { enmTaalIso.nl }, weer.GetTalenAlsList().ToArray());
			Assert.Equal(new[] { "Stortplaats", "Folie" }, new[] { weer.Naam, weer.KostenPost[0].Naam });
			// One Dutch name row remains for each entity once English is gone.
			Assert.Equal(1, Teksten(raming.KostenGroepId));
			Assert.Equal(1, Teksten(post.KostenPostId));
		}

		#region helpers
		/// <summary>As winVertaalFormBig: the texts of one field, edited and saved with DatataalDAL.</summary>
		private static void Vertaal(MltekstCollection alleTeksten, Guid entiteitId, string engels)
		{
			// Texts of one entity's name field, ordered by language id; Single fails if there is
			// no English row.
			var selectie = alleTeksten.Where(x => x.EntiteitId == entiteitId && x.VeldId == (byte)enmMLTekstVeldId.Naam).OrderBy(x => x.TaalId);
			selectie.Single(x => x.TaalId == (byte)enmTaalIso.en).Tekst = engels;
			// The whole selection is saved, not only the changed English text.
			DatataalDAL.SaveTeksten(selectie);
		}

		/// <summary>winMain.DoEditActie(Opslaan) and winBasiskentallen's save.</summary>
		private static void Opslaan(IEntityCore entity)
		{
			string fout;
			// Passing fout as the assert message shows MainDAL's refusal text when a save fails.
			Assert.True(MainDAL.EntityToDb(entity, true, out fout), fout);
		}

		private static KostenGroepEntity NieuweRaming(enmKostenGroepType type = enmKostenGroepType.projectComplex)
		{
			// A complex estimate at price level 2015 in Dutch, saved once so its id and default
			// settings are in the file.
			var raming = MainDAL.AddKostenGroep(null, "Stortplaats", type, 2015, enmTaalIso.nl);
			Opslaan(raming);
			return raming;
		}

		/// <summary>winMain "AddKostenGroep", renamed and saved from the detail.</summary>
		private static KostenGroepEntity NieuweGroep(KostenGroepEntity parent, string naam)
		{
			// A plain cost group is created with the generated name and no price level or
			// language, then renamed before saving.
			var groep = MainDAL.AddKostenGroep(parent, MUI.NieuweKostengroep, enmKostenGroepType.kostengroep, null, null);
			groep.Naam = naam;
			Opslaan(groep);
			return groep;
		}

		/// <summary>winMain.AddKostenPost, its period filled in and saved from the detail.</summary>
		private static KostenPostEntity StandaardPost(KostenGroepEntity groep, string naam, decimal bedrag)
		{
			// A new post comes with one period at index 0, filled here as a fixed amount once a
			// year from aftercare year 1 through 10.
			var post = MainDAL.AddKostenpost(groep, MUI.NieuweKostenpost, enmKostenpostType.standaardPost);
			post.Naam = naam;
			var periode = post.KostenPeriode[0];
			periode.BedragType = (int)enmBedragType.vastbedrag;
			periode.BedragEuro = bedrag;
			periode.FreqType = (int)enmFreqType.keerperjaar;
			periode.FreqValue = 1;
			periode.StartjaarType = (int)enmJaarType.nazorgjaar;
			periode.Startjaar = 1;
			periode.EindJaarType = (int)enmJaarType.nazorgjaar;
			periode.Eindjaar = 10;
			Opslaan(post);
			return post;
		}

		/// <summary>The estimate read anew from the file, in Dutch as TaskDeepFetchRaming sets it.</summary>
		private static KostenGroepEntity Heropen(Guid ramingId)
		{
			var raming = new KostenGroepEntity(ramingId);
			// The language is set so that Naam reads the Dutch texts.
			raming.CurrentTaal = enmTaalIso.nl;
			return raming;
		}

		private static KostenGroepEntity Groep(KostenGroepEntity parent, string naam)
		{
			// Single fails when no child or more than one child has this name.
			return parent.KostenGroepChildren.Single(g => g.Naam == naam);
		}

		private static IEnumerable<string> Namen<T>(IEnumerable<T> items) where T : ISortNr, INaam
		{
			// Items come back in sort-number order, so the asserts check order and not only
			// membership.
			return items.OrderBy(i => i.SortNr).Select(i => i.Naam);
		}

		private static int Teksten(Guid entiteitId)
		{
			return Rijen(new MltekstCollection(), MltekstFields.EntiteitId == entiteitId);
		}

		private static int Rijen<T>(EntityCollectionBase<T> collectie, IPredicate filter) where T : EntityBase
		{
			// GetMulti fills the collection from the file; a null filter fetches every row.
			collectie.GetMulti(filter);
			return collectie.Count;
		}

		private static KentalGroepCollection KentallenLijsten()
		{
			// winBasiskentallen.FetchKentallenlijsten
			var lijsten = new KentalGroepCollection();
			// Only lists, rows with IsProject set, ordered by sort number; the 0 places no limit
			// on the number of rows.
			lijsten.GetMulti(new PredicateExpression(KentalGroepFields.IsProject == true), 0,
				new SortExpression(new SortClause(KentalGroepFields.SortNr, SortOperator.Ascending)));
			return lijsten;
		}

		private string NieuwKentallenBestand()
		{
			string bestand = NieuwBestand("Renneno.RnB.OrmKentallen", ".rnbK");
			// Switches the static key-figure connection to the new file; Dispose clears it again.
			KentallenDbUtils.ActualConnectionString = "Data Source=" + bestand;
			return bestand;
		}

		/// <summary>An empty data file made from the schema script that ships with the ORM part.</summary>
		private string NieuwBestand(string ormMap, string extensie)
		{
			string bestand = TestBestanden.NieuwBestand(ormMap, extensie);
			// Registered so Dispose deletes the file after the test.
			_bestanden.Add(bestand);
			return bestand;
		}

		#endregion
	}
}
