/*
 * Imports the active items of one checklist from a Jet database file into an existing
 * KentalGroepEntity tree, creating or refreshing one KentalEntity per item and then marking leaf
 * groups that received nothing. Run stores the tree, file path and checklist id in fields, then
 * Validate and Execute call back into OnValidate and OnExecute. OnExecute reads tblClItem row by
 * row, finds each row's group with FindGroep and its existing kental with FindKental, maps option
 * codes through GetBedragtype, GetJaartype and GetFreqtype, and saves each kental as soon as its
 * row is mapped. MarkeerLegeGroepen runs only after the reader is drained.
 */
#region Using Directives. Do not remove this line(used by LLBLGen Pro designer)

using System;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.DaoClasses;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.FactoryClasses;
using System.Data.OleDb;
using Renneno.RnB.Common;

using Renneno.CommonLib;
#endregion

namespace Renneno.RnB.Tasks
{
    /// <summary>Task class which executes the actions for task 'Task_ImportIPOChecklist'. </summary>
    public class TaskImportIPOChecklist : TaskBase
    {
		/// <summary>
		/// Root of the target tree. FindGroep searches only its children and grandchildren, and
		/// MarkeerLegeGroepen starts its walk here.
		/// </summary>
		private KentalGroepEntity m_ipoChecklistBasiskentallenlijst;
		private string m_mdbFile;
		/// <summary>
		/// Used twice: as the intCL_REF filter in the query and as the prefix of every kental's
		/// Bron key.
		/// </summary>
		private int m_checklist_ID;
		
		/// <summary>Runs the task synchronously, using the inherited ShowUserInformer property to determine if a UserInformerForm form should be shown to inform the user about the task's progress. </summary>
		/// <param name="ipoChecklistBasiskentallenlijst">As KentalGroepEntity containing the tree. Caller is responsible for creating the entity tree.</param>
		/// <param name="mdbFile">As String.</param>
		/// <param name="checklist_ID">As Integer.</param>
		/// <returns>True when succeeded otherwise false</returns>
		public bool Run(KentalGroepEntity ipoChecklistBasiskentallenlijst, string mdbFile, int checklist_ID)
		{
			SetRunMethodOverload(1);
			m_checklist_ID = checklist_ID;

			m_ipoChecklistBasiskentallenlijst = ipoChecklistBasiskentallenlijst;
			m_mdbFile = mdbFile;
			// Short-circuit evaluation means Execute is never reached when Validate returns false.
			return Validate() && Execute();
		}

		public override string TaskDescription			{ get { return "TaskImportIPOChecklist"; } }
		
		protected override bool OnValidate(ref string errorTekst)
		{
			// The root must carry one fixed KentalGroepId. Any other tree is rejected with the
			// error text below.
			if (m_ipoChecklistBasiskentallenlijst.KentalGroepId.ToString() != "7443f050-b8fc-4158-9921-3aed6a09b9de")
			{
				errorTekst = "Dit is niet de IPO-checklist 2008 v1";
			}

			// Success depends only on errorTekst being empty after the check. There is no separate
			// flag.
			return errorTekst == string.Empty;
		}
		
		/// <summary>
		/// Linear search of one group's direct kentallen for the key made of checklist id, a dash
		/// and item id. For checklist 12 and item 345 the key is "12-345". Returns null when
		/// nothing matches, and OnExecute then creates a new kental.
		/// </summary>
		private KentalEntity FindKental(KentalGroepEntity parentGroep, string clItemId)
		{
			// Bestaat het kental al?
			foreach (KentalEntity kental in parentGroep.Kental)
			{
				// Bestaat al, dan bijwerken
				if (kental.Bron == m_checklist_ID.ToString() + "-" + clItemId)
				{
					return kental;
				}
			}
			return null;
		}

		/// <summary>
		/// Searches exactly two levels below the root. First it finds a group whose Bron equals the
		/// object category code, then a child of that group whose Bron is category and rubric
		/// joined by an underscore. For category "2" and rubric "5" it looks for "2" and then
		/// "2_5". The first match wins. Null is returned if either level has no match.
		/// </summary>
		private KentalGroepEntity FindGroep(string objectCatId, string rubriekId)
		{
			foreach (KentalGroepEntity groep1 in m_ipoChecklistBasiskentallenlijst.KentalGroepChildren)
			{
				if (groep1.Bron == objectCatId)
				{
					foreach (KentalGroepEntity groep2 in groep1.KentalGroepChildren)
					{
						if (groep2.Bron == string.Format("{0}_{1}", objectCatId, rubriekId))
						{
							return groep2;
						}
					}
				}
			}
			return null;
		}	
		

		protected override bool OnExecute()
		{
			// The Jet 4.0 OLE DB provider is only available to 32-bit processes, so the task stops
			// before trying to open the file.
			if (ToolboxMisc.ProcessIs64Bit)
			{
				throw new Exception("Microsoft.Jet.OLEDB.4.0 heeft geen 64bit-driver. Selecteer RnB (de exe, niet deze tasks-dll).\n\n Naar propertypage, tab Build: Zet platform op 'x86'). Wel daarna terugzetten naar 'Any CPU'!!");
			}
			// The path is wrapped in double quotes inside the connection string, so a path
			// containing spaces stays one value.
			OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + m_mdbFile + "\"");
            conn.Open();
            // Only rows of the chosen checklist with blnActief set are read. Inactive items are
            // neither updated nor removed.
            OleDbCommand cmd = new OleDbCommand(@"
            SELECT * FROM tblClItem 
            WHERE intCL_REF = " + m_checklist_ID.ToString() + @" 
            AND blnActief = true 
            ", conn);
            OleDbDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                // Zoek bij welke Kentalgroep (up to level 3) dit item hoort (Objectcategorie)
                KentalGroepEntity kg = FindGroep(rd["bytObjectCat_REF"].ToString(), rd["bytRubriek_REF"].ToString());
                if (kg == null)
                {
                    // A row without a matching group aborts the whole import. Kentallen saved for
                    // earlier rows are not rolled back here.
                    throw new Exception("Groep niet gevonden!?!?");
                }

				// Bestaat het kental/kostenpost al?
				KentalEntity kental = FindKental(kg, rd["lngCLitem_ID"].ToString());
				if (kental == null)
				{
					// Nieuw kental
					kental = new KentalEntity();
					kental.KentalId = Guid.NewGuid();
					kental.Bron = m_checklist_ID.ToString() + "-" + rd["lngCLitem_ID"].ToString();
					kental.KentalGroepId = kg.KentalGroepId;
					// The new kental is added to the group at once. A later row with the same item
					// id in this run is then found by FindKental and updated instead of
					// duplicated.
					kg.Kental.Add(kental);
				}
				else
				{
					// Both text fields are cleared because the mapping below rebuilds them by
					// appending. All Has flags are cleared so that only the flags the current row
					// sets again end up true.
					kental.Opmerking = string.Empty;
					kental.Omstandigheden = string.Empty;
					// Bijwerken
					kental.HasEindjaarMax = false;
					kental.HasEindjaarMin = false;
					kental.HasFrequentieMax = false;
					kental.HasFrequentieMin = false;
					kental.HasKostenPerKeerMax = false;
					kental.HasKostenPerKeerMin = false;
					kental.HasStartjaarMax = false;
					kental.HasStartjaarMin = false;
				}

				// The byte unbox requires bytOptieKosten to hold a byte, so DBNull throws
				// InvalidCastException. Codes outside 1 to 3 throw NotImplementedException from
				// GetBedragtype.
				enmBedragType bedragtype = (enmBedragType)GetBedragtype((byte)rd["bytOptieKosten"]);
	
				kental.BedragTypeMin = (int)bedragtype;
				if (rd["sngAantalMIN"] != System.DBNull.Value) { kental.BedragAantalMin = (float?)rd["sngAantalMIN"]; }
				else { kental.BedragAantalMin = null; }
				if (rd["strEenheid"] != System.DBNull.Value) { kental.BedragEenheidMin = rd["strEenheid"].ToString(); }
				else { kental.BedragEenheidMin = null; }

				// Cleared first so that a null source column leaves the amount empty instead of
				// keeping a value from an earlier import.
				kental.BedragEuroMin = null;
				switch (bedragtype)
				{
					case enmBedragType.StandaardPrijs:
						// Which column is read depends on bedragtype, and the other two price
						// columns are ignored. The Single value is converted to decimal.
						if (rd["sngPrijsPEmin"] != System.DBNull.Value) { kental.BedragEuroMin = (decimal)(Single)rd["sngPrijsPEmin"]; }
						break;
					case enmBedragType.Investering:
						if (rd["sngKostenInvestMIN"] != System.DBNull.Value) { kental.BedragEuroMin = (decimal)(Single)rd["sngKostenInvestMIN"]; }
						break;
					case enmBedragType.Totaal:
						if (rd["sngKostenTotaalMIN"] != DBNull.Value) { kental.BedragEuroMin =  (decimal)(Single)rd["sngKostenTotaalMIN"]; }
						break;
					default:
						throw new NotImplementedException();
				}
                // The flag is true when either a quantity or an amount was found. If both are null
                // it stays false.
                kental.HasKostenPerKeerMin = (kental.BedragAantalMin != null || kental.BedragEuroMin != null);

				kental.BedragTypeMax = (int)bedragtype;
				if (rd["sngAantalMAX"] != System.DBNull.Value) { kental.BedragAantalMax = (float?)rd["sngAantalMAX"]; }
				else { kental.BedragAantalMax = null; }
				// Both unit fields come from the one strEenheid column, so the max unit always
				// mirrors the min unit.
				if (rd["strEenheid"] != System.DBNull.Value) { kental.BedragEenheidMax = kental.BedragEenheidMin; }
				else { kental.BedragEenheidMax = null; }

				kental.BedragEuroMax = null;
				switch (bedragtype)
				{
					case enmBedragType.StandaardPrijs:
						if (rd["sngPrijsPEmax"] != System.DBNull.Value) { kental.BedragEuroMax = (decimal)(Single)rd["sngPrijsPEmax"]; }
						break;
					case enmBedragType.Investering:
						if (rd["sngKostenInvestMAX"] != System.DBNull.Value) { kental.BedragEuroMax = (decimal)(Single)rd["sngKostenInvestMAX"]; }
						break;
					case enmBedragType.Totaal:
						if (rd["sngKostenTotaalMAX"] != DBNull.Value) { kental.BedragEuroMax = (decimal)(Single)rd["sngKostenTotaalMAX"]; }
						break;
					default:
						throw new NotImplementedException();
				}
                kental.HasKostenPerKeerMax = (kental.BedragAantalMax != null || kental.BedragEuroMax != null);


                // Without a start year only the year types are written. HasStartjaarMin is not set
                // here.
                if (rd["intStartJaar"] == System.DBNull.Value)
                {
                    kental.StartjaarTypeMin = (int)enmJaarType.Absoluut;
                    kental.StartjaarTypeMax = (int)enmJaarType.Absoluut;
                }
                else
                {
                    kental.HasStartjaarMin = true;
                    kental.StartjaarTypeMin = (int)enmJaarType.Absoluut;
                    kental.StartjaarMin = (short)rd["intStartJaar"];
                    kental.StartjaarTypeMax = kental.StartjaarTypeMin;
                    // The stored byte is compared with the enum value as an int. Only a match
                    // appends this line to Opmerking.
                    if ((byte)rd["bytStartBA"] == (int)BA_enmBuitenBinnen.Buiten)
                    {
                        kental.Opmerking = kental.Opmerking + "- Startjaar is tov aanleg bovenafdichting;\n";
                    }
                    // When an earlier start is allowed, the max bound is switched off. Otherwise
                    // max equals min, which pins the start to one year, for example 2015 to 2015.
                    if ((bool)rd["blnStartjaarEerderMag"])
                    {
                        kental.HasStartjaarMax = false;
                    }
					else
					{
						kental.HasStartjaarMax = true;
						kental.StartjaarMax = kental.StartjaarMin;
					}
                }

                // The end year is switched on by default. It is switched off only when the year is
                // missing and the type is not LooptNog. For example, bytOptieEind 3 with a null
                // year keeps the flag true with a null year, while code 1 with a null year clears
                // it.
                kental.HasEindjaarMin = true;
                kental.EindJaarTypeMin = (int)GetJaartype((byte)rd["bytOptieEind"]);
                if (rd["intEindJaar"] == System.DBNull.Value)
                {
                    kental.EindjaarMin = null;
                    if (kental.EindJaarTypeMin != (int)enmJaarType.LooptNog)
                    {
                        kental.HasEindjaarMin = false;
                    }
                }
                else
                {
                    kental.EindjaarMin = (short)rd["intEindJaar"];
                }
                // One end year from the row fills both bounds, so min and max are always
                // identical.
                kental.HasEindjaarMax = kental.HasEindjaarMin;
                kental.EindJaarTypeMax = kental.EindJaarTypeMin;
                kental.EindjaarMax = kental.EindjaarMin;
                if ((byte)rd["bytEindBA"] == (int)BA_enmBuitenBinnen.Buiten)
                {
                    kental.Opmerking = kental.Opmerking + "- Eindjaar is tov aanleg bovenafdichting;\n";
                }

				// Defaults to Eenmalig. bytOptieFreq is read only when at least one frequency
				// column has a value, so a row with both null never calls GetFreqtype.
				enmFreqType optieFreqType = enmFreqType.Eenmalig;
				kental.FreqTypeMin = (int)optieFreqType;
				kental.FreqTypeMax = (int)optieFreqType;
                if (rd["sngFreqXMin"] != System.DBNull.Value || rd["sngFreqXMax"] != System.DBNull.Value)
                {
					optieFreqType = GetFreqtype((byte)rd["bytOptieFreq"]);
                }
                // A zero value is treated like a missing one. For CyclusJr the bounds are swapped:
                // sngFreqXMin fills the max slot and sngFreqXMax the min slot. With code 3, XMin 5
                // and XMax 10, FreqValueMax becomes 5 and FreqValueMin becomes 10.
                if (rd["sngFreqXMin"] != System.DBNull.Value && rd["sngFreqXMin"].ToString() != "0")
                {
                    if (optieFreqType == enmFreqType.CyclusJr)
                    {
						kental.FreqTypeMax = (int)optieFreqType;
						// The value is unboxed to float? and then truncated to int?, so 2.7
						// becomes 2.
						kental.FreqValueMax = (int?)(float?)rd["sngFreqXMin"];
						kental.HasFrequentieMax = true;
                    }
                    else
                    {
						kental.FreqTypeMin = (int)optieFreqType;
						kental.FreqValueMin = (int?)(float?)rd["sngFreqXMin"];
						kental.HasFrequentieMin = true;
                    }
                }
                else
                {
					// This clears the same slot that the filled branch would have written, so no
					// stale value survives from a previous import.
					if (optieFreqType == enmFreqType.CyclusJr)
					{
						kental.FreqValueMax = null;
					}
					else
					{
						kental.FreqValueMin = null;
					}
                }

                if (rd["sngFreqXMax"] != System.DBNull.Value && rd["sngFreqXMax"].ToString() != "0")
                {
                    if (optieFreqType == enmFreqType.CyclusJr)
                    {
						kental.FreqTypeMin = (int)optieFreqType;
						kental.FreqValueMin = (int?)(float?)rd["sngFreqXMax"];
						kental.HasFrequentieMin = true;
                    }
                    else
                    {
						kental.FreqTypeMax = (int)optieFreqType;
						kental.FreqValueMax = (int?)(float?)rd["sngFreqXMax"];
						kental.HasFrequentieMax = true;
                    }
                }
                else
                {
					if (optieFreqType == enmFreqType.CyclusJr)
					{
						kental.FreqValueMin = null;
					}
					else
					{
						kental.FreqValueMax = null;
					}
                }


                // DBNull.ToString() yields an empty string, so a missing strVoorz gives a name
                // that starts with ": ".
                kental.Naam = rd["strVoorz"].ToString() + ": " + rd["strOmschrijving"].ToString();
				// A missing sort number becomes 0. A present value must be an Int16 for the unbox
				// to succeed.
				kental.SortNr = rd["intSortNr"] == DBNull.Value ? 0 : (Int16)rd["intSortNr"];

                if ((bool)rd["blnIsCombinatiePost"])
                {
                    kental.Opmerking = kental.Opmerking + "- Dit is een post/activiteit die in combinatie met andere posten/activiteiten kan worden samengenomen;\n";
                }
                // Each remark line ends with ";\n" and is appended, which depends on the reset
                // above for kentallen that already exist.
                if (rd["strToelichting"] != System.DBNull.Value)
                {
                    kental.Opmerking = kental.Opmerking + "- " + rd["strToelichting"].ToString() + ";\n";
                }
                if (rd["strRefDeelonderz"] != System.DBNull.Value)
                {
                    kental.Omstandigheden = kental.Omstandigheden + "- IPO-Checklist referentiedocument: " + rd["strRefDeelonderz"].ToString() + ";\n";
                }
			    string checklistItemID = rd["lngCLitem_ID"].ToString();
				ExtraMessage("Bezig met " + kental.Naam + " (checklistitemID " + checklistItemID + ")", enmExtraMessageType.Info);

				// Each kental is saved per row rather than in one batch, so a failure on a later
				// row leaves earlier rows stored.
				kental.Save();
            }
            // The connection is closed only after the loop has read every row.
            conn.Close();
            conn.Dispose();
    

			// Markeer 'lege' groepen
			MarkeerLegeGroepen(m_ipoChecklistBasiskentallenlijst);

            return true; // Succeeded
		}

		/// <summary>
		/// Maps the frequency option code: 1 is FrequentieWks, 2 is Eenmalig and 3 is CyclusJr. Any
		/// other code throws NotImplementedException and aborts the import.
		/// </summary>
		private enmFreqType GetFreqtype(int clOptieFreqType)
		{
			switch (clOptieFreqType)
			{
				case 1:
					return enmFreqType.FrequentieWks;
				case 2:
					return enmFreqType.Eenmalig;
				case 3:
					return enmFreqType.CyclusJr;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Maps the end option code: 1 is Oplevering, 2 is Absoluut and 3 is LooptNog. Any other
		/// code throws.
		/// </summary>
		private enmJaarType GetJaartype(int clOptieStartEind)
		{
			switch (clOptieStartEind)
			{
				case 1:
					return enmJaarType.Oplevering;
				case 2:
					return enmJaarType.Absoluut;
				case 3:
					return enmJaarType.LooptNog;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Maps the cost option code: 1 is Investering, 2 is Totaal and 3 is StandaardPrijs. The
		/// result decides which price columns are read. Any other code throws.
		/// </summary>
		private enmBedragType GetBedragtype(int clOptieKosten)
		{
			switch (clOptieKosten)
			{
				case 1:
					return enmBedragType.Investering;
				case 2:
					return enmBedragType.Totaal;
				case 3:
					return enmBedragType.StandaardPrijs;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Depth-first walk from the root. A group with no child groups and no kentallen gets the
		/// fixed remark and is saved. The save is skipped when the remark is already present, so
		/// repeated imports do not rewrite unchanged groups. A group that has children is never
		/// marked, even if all its descendants are empty.
		/// </summary>
		private void MarkeerLegeGroepen(KentalGroepEntity groep)
		{
			string leegOptekst = "De checklist bevat geen kentallen voor deze kentalgroep.";
			if (groep.KentalGroepChildren.Count == 0 && groep.Kental.Count == 0 && groep.Opmerking != leegOptekst)
			{
				groep.Opmerking = leegOptekst;
				groep.Save();
			}
			foreach (KentalGroepEntity subGroep in groep.KentalGroepChildren)
			{
				MarkeerLegeGroepen(subGroep);
			}
		}
	}
}
