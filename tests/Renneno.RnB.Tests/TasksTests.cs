/*
 * Runs the project's calculation tasks and the aggregate formula parser against a fresh estimate
 * file, the way the GUI drives them. The constructor builds and saves one project with six posts,
 * and `Dispose` removes the file afterwards. Each test reads the project back with `Herlaad`, so
 * the asserted values come from what the tasks wrote to the file. The connection string and the
 * task informer are static, so they hold for the whole class. The shared xUnit collection keeps
 * these tests from running in parallel with the others in it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.Tasks;
using Xunit;

namespace Renneno.RnB.Tests
{
	/// <summary>
	/// The tasks' jobs as the GUI runs them, on an estimate file made from OrmRaming's schema script. The project has
	/// rate 50%, NCW start year 2020, price level 2020 and inflation 0% up to 2020, 25% from 2021 and 0%
	/// from 2025, so an amount spent in calendar year K (2020..2024) is raised by 1.25^(K-2021)·√1.25
	/// (1 for K = 2020) and discounted by 1.5^(K + 0.5 - 2020).
	/// </summary>
	[Collection("RnB database")]
	public class TasksTests : IDisposable
	{
		/// <summary>
		/// Path of the test's own estimate file; the constructor creates it and `Dispose` deletes
		/// it.
		/// </summary>
		private readonly string m_file;
		/// <summary>
		/// Collects the messages the tasks report, so that `Fouten` can show them when an assert
		/// fails.
		/// </summary>
		private readonly TestInformer m_informer = new TestInformer();
		private KostenGroepEntity m_project;
		private KostenPostEntity m_eenmalig, m_elkeTweeJaar, m_driemaalPerJaar, m_aggr, m_ncw, m_leeg;

		public TasksTests()
		{
			// Dutch culture makes the comma the decimal separator, which `EvalFormula` relies on
			// to read "60,5" as 60.5.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("nl-NL");
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("nl-NL");

			m_file = TestBestanden.NieuwBestand("Renneno.RnB.OrmRaming", ".rnbR");
			// All later data access, including `Herlaad`, goes through this static connection
			// string to the new file.
			DbUtils.ActualConnectionString = "Data Source=" + m_file;
			TaskBase.UserInformer = m_informer;
			MaakRaming();
		}

		public void Dispose()
		{
			// The connection string is cleared before the file is deleted, so no later data access
			// points at the removed file.
			DbUtils.ActualConnectionString = string.Empty;
			File.Delete(m_file);
		}

		private void MaakRaming()
		{
			// The 2020 passed here becomes the price level, which `WijzigenPrijspeil` later moves
			// to 2022.
			m_project = MainDAL.AddKostenGroep(null, "Project", enmKostenGroepType.projectEenvoudig, 2020, enmTaalIso.nl);
			SettingFinancieelEntity fin = m_project.SettingFinancieel[0];
			fin.Rente = 0.5f;
			fin.AanvangsjaarNcwcalc = 2020;
			// The initial inflation entry covers the years before 2021, so amounts spent in 2020
			// are raised by a factor of 1.
			fin.Inflatie[0].InflatiePerc = 0f;
			InflatieEntity inflatie = MainDAL.AddInflatie(fin);
			inflatie.KalJaarVanaf = 2021;
			inflatie.InflatiePerc = 25f;
			inflatie = MainDAL.AddInflatie(fin);
			inflatie.KalJaarVanaf = 2025;
			inflatie.InflatiePerc = 0f;

			// A one-off amount of 1000 in year 2. Year 1 is the NCW start year 2020, so it lands
			// in calendar year 2021 and is raised by √1.25.
			m_eenmalig = StandaardPost("Eenmalig", enmFreqType.eenmalig, null, 2, null, 1000m);
			// Every two years from year 1 to year 5, which gives years 1, 3 and 5, that is 2020,
			// 2022 and 2024.
			m_elkeTweeJaar = StandaardPost("Elke twee jaar", enmFreqType.jaarperkeer, 2, 1, 5, 100m);
			// Three times a year in years 1 and 2; with the per-unit settings below this is 3 × 2
			// × 10 = 60 a year.
			m_driemaalPerJaar = StandaardPost("Driemaal per jaar", enmFreqType.keerperjaar, 3, 1, 2, 10m);
			m_driemaalPerJaar.KostenPeriode[0].BedragType = (int)enmBedragType.pereenheid;
			m_driemaalPerJaar.KostenPeriode[0].BedragAantal = 2f;

			m_aggr = MainDAL.AddKostenpost(m_project, "Aggregatie", enmKostenpostType.aggregatiePost);
			// Year 1 sums to 0 + 60 = 60 and year 2 to 1000 + 60 = 1060. Posts are referenced by
			// id in braces.
			m_aggr.KostenPeriode[0].AggregatieFormule = "{" + m_eenmalig.KostenPostId + "} + {" + m_driemaalPerJaar.KostenPostId + "}";
			m_ncw = MainDAL.AddKostenpost(m_project, "Risico", enmKostenpostType.ncwPost);
			// An NCW post takes its result directly from this input, so the expected result is
			// 5000.
			m_ncw.Ncwinvoer = 5000m;
			// Left without an amount, this post is the one expected to end in a validation error.
			m_leeg = MainDAL.AddKostenpost(m_project, "Zonder bedrag", enmKostenpostType.standaardPost);

			string fout;
			// One save writes the project and all its posts; the save's error text becomes the
			// assert message.
			Assert.True(MainDAL.EntityToDb(m_project, false, out fout), fout);
		}

		private KostenPostEntity StandaardPost(string naam, enmFreqType freqType, int? freqValue, int startjaar, int? eindjaar, decimal bedrag)
		{
			KostenPostEntity post = MainDAL.AddKostenpost(m_project, naam, enmKostenpostType.standaardPost);
			KostenPeriodeEntity periode = post.KostenPeriode[0];
			periode.FreqType = (int)freqType;
			periode.FreqValue = freqValue;
			periode.Startjaar = startjaar;
			periode.Eindjaar = eindjaar;
			periode.BedragType = (int)enmBedragType.vastbedrag;
			periode.BedragEuro = bedrag;
			return post;
		}

		/// <summary>The project fetched anew from the file, given the data language as FilemanagerRnbR does.</summary>
		private KostenGroepEntity Herlaad()
		{
			// Builds the entity from its id rather than reusing `m_project`, so the values come
			// from the file.
			var project = new KostenGroepEntity(m_project.KostenGroepId);
			project.CurrentTaal = enmTaalIso.nl;
			return project;
		}

		private static KostenPeriodeEntity Periode(KostenGroepEntity project, KostenPostEntity post)
		{
			// `Single` throws when the post is absent from the reloaded project.
			return project.KostenPost.Single(p => p.KostenPostId == post.KostenPostId).KostenPeriode[0];
		}

		private string Fouten()
		{
			return string.Join("\n", m_informer.Meldingen);
		}

		private static double Contant(double bedrag, int kalJaar)
		{
			// Discounts to the middle of year K. For example, 1000·√1.25 in 2021 is 1118.03 /
			// 1.5^1.5 ≈ 608.58.
			return bedrag / Math.Pow(1.5, kalJaar + 0.5 - 2020);
		}

		[Fact]
		public void BerekenenNcw_ResultsPerPostKindAreSavedInTheFile()
		{
			Assert.True(new TaskBerekenenNcw(true).Run(Herlaad(), true, true, null), Fouten());

			KostenGroepEntity terug = Herlaad();
			// `w` is the half-year inflation step of √1.25 ≈ 1.118.
			double w = Math.Sqrt(1.25);
			var verwacht = new Dictionary<KostenPostEntity, double>
			{
				{ m_eenmalig, Contant(1000 * w, 2021) },
				{ m_elkeTweeJaar, Contant(100, 2020) + Contant(100 * 1.25 * w, 2022) + Contant(100 * 1.25 * 1.25 * 1.25 * w, 2024) },
				{ m_driemaalPerJaar, Contant(60, 2020) + Contant(60 * w, 2021) },
				{ m_aggr, Contant(60, 2020) + Contant(1060 * w, 2021) },
				{ m_ncw, 5000 },
			};
			foreach (var post in verwacht)
			{
				KostenPeriodeEntity periode = Periode(terug, post.Key);
				Assert.Equal((int)enmNCWcalcResultType.calculatieSuccesvol, periode.NcwcalcResultType);
				Assert.Equal(post.Value, (double)periode.NcwcalcResult, 1e-3);
			}
			// The post without an amount gets a validation result instead of a calculated value.
			Assert.Equal((int)enmNCWcalcResultType.invoerValidatieFout, Periode(terug, m_leeg).NcwcalcResultType);
		}

		[Fact]
		public void CashflowIncidenten_AggregatePostReportsEachYearAndABrokenFormula()
		{
			KostenGroepEntity project = Herlaad();
			KostenPostEntity aggr = project.KostenPost.Single(p => p.KostenPostId == m_aggr.KostenPostId);
			var info = new List<Tuple<int, decimal, bool>>();
			var task = new TaskBepaalCashflowIncidenten(false);
			// Records every year the aggregate post reports, together with its amount and error
			// flag.
			task.RnBAggrpostInfo += (jaar, tekst, bedrag, fout) => info.Add(Tuple.Create(jaar, bedrag, fout));

			Assert.True(task.Run(aggr, new InflatieCorrectieCalculator(aggr.GetSettingFinancieel())), Fouten());

			// One entry from each year whose filled-in formula differs from the year before.
			Assert.Equal(new[] { Tuple.Create(1, 60m, false), Tuple.Create(2, 1060m, false), Tuple.Create(3, 0m, false) }, info);
			var incidenten = aggr.KostenPeriode[0].CashflowIncidenten;
			// Only years 1 and 2 become incidents; year 3 sums to 0.
			Assert.Equal(2, incidenten.Count);
			Assert.Equal(1060 * Math.Sqrt(1.25), (double)incidenten.GetCashflowIncidentByNazorgJaar(2).JaarBedragPPjaarVanUitgave, 1e-6);

			info.Clear();
			// The stray "*" makes the formula fail to evaluate.
			aggr.KostenPeriode[0].AggregatieFormule = "{" + m_eenmalig.KostenPostId + "} + * {" + m_driemaalPerJaar.KostenPostId + "}";
			task = new TaskBepaalCashflowIncidenten(false);
			task.RnBAggrpostInfo += (jaar, tekst, bedrag, fout) => info.Add(Tuple.Create(jaar, bedrag, fout));
			Assert.True(task.Run(aggr, new InflatieCorrectieCalculator(aggr.GetSettingFinancieel())), Fouten());
			// A broken formula makes year 1 report −1 with the error flag set, the same value
			// `EvalFormula` returns on failure. The task itself still succeeds.
			Assert.Equal(Tuple.Create(1, -1m, true), info[0]);
		}

		[Fact]
		public void WijzigenPrijspeil_ScalesAmountsSetsTheYearAndSavesNewNcw()
		{
			KostenGroepEntity project = Herlaad();
			// From 2020 to 2022 the factor is 1.25, as the asserted 1000 → 1250 and 10 → 12.5
			// show.
			double factor = new InflatieCorrectieCalculator(project.SettingFinancieel[0]).GetInflatiefactor(2020, 2022);

			Assert.True(new TaskWijzigenPrijspeilInvoer(true).Run(project, 2022, factor, true), Fouten());

			// Price level 2022: an amount spent in K is now raised by 1.25^(K-2022)·√1.25, and by 1 in 2020.
			KostenGroepEntity terug = Herlaad();
			double w = Math.Sqrt(1.25);
			Assert.Equal(2022, terug.SettingFinancieel[0].JaarPrijspeil);
			Assert.Equal(1250m, Periode(terug, m_eenmalig).BedragEuro);
			Assert.Equal(12.5m, Periode(terug, m_driemaalPerJaar).BedragEuro);
			Assert.Equal(Contant(1250 * w, 2021), (double)Periode(terug, m_eenmalig).NcwcalcResult, 1e-3);
			Assert.Equal(Contant(125, 2020) + Contant(125 * w, 2022) + Contant(125 * 1.25 * 1.25 * w, 2024), (double)Periode(terug, m_elkeTweeJaar).NcwcalcResult, 1e-3);

			// The budget report's total of year 2 (WriteBegrotingsKolommen): at the price level of the
			// aftercare start, 2020, the one-off 1250 is 1000 again.
			decimal invoer = 0, jaarVanUitgave = 0, aanvangNazorg = 0;
			int aantalKeer = 0;
			KostenPostEntity eenmalig = project.KostenPost.Single(p => p.KostenPostId == m_eenmalig.KostenPostId);
			// Year 2 holds only the one-off post's 1250. Converted back to the 2020 price level,
			// that is 1250 / 1.25 = 1000.
			Assert.True(eenmalig.GetCashflowTotaal(2, ref invoer, ref jaarVanUitgave, ref aanvangNazorg, ref aantalKeer));
			Assert.Equal(new[] { 1250m, 1000m }, new[] { invoer, aanvangNazorg });
		}

		[Fact]
		public void EvalFormula_ValidAndBroken()
		{
			var formule = new AggrFormula();
			decimal resultaat;
			string fout;

			// (60.5 + 1000) × 2 = 2121.
			Assert.True(formule.EvalFormula("(60,5 + 1000) * 2", out resultaat, out fout));
			Assert.Equal(2121m, resultaat);
			Assert.Null(fout);

			// A failed evaluation returns false, sets the result to −1 and fills in a message.
			Assert.False(formule.EvalFormula("60 + * 2", out resultaat, out fout));
			Assert.Equal(-1m, resultaat);
			Assert.False(string.IsNullOrEmpty(fout));
		}

		[Fact]
		public void RawFormula_NameInsideAnotherNameStillBecomesItsOwnId()
		{
			// UC_DetailKostenpostPeriodeTab saves the typed formula through TextBoxAggr.GetRawFormulaFromText
			var posten = new[] { "Folie", "Folie extra" }.ToDictionary(naam => naam, naam => new KostenPostEntity { KostenPostId = Guid.NewGuid() });
			var formule = new AggrFormula();
			// Resolves each braced name through the dictionary; a name that is not in it would
			// throw.
			formule.KostenPostRequestedByNaam += naam => posten[naam];

			// "Folie" must not be matched inside "{Folie extra}"; each braced name maps to its own
			// id.
			Assert.Equal("{" + posten["Folie"].KostenPostId + "} + {" + posten["Folie extra"].KostenPostId + "}",
				formule.GetRawFormulaFromText("{Folie} + {Folie extra}"));
		}
	}
}
