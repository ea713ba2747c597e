/*
 * Converts cost formulas between three forms and evaluates them: readable text with post names in
 * braces, stored text with post GUIDs in braces, and a filled-in arithmetic expression.
 * GetRawFormulaFromText and ParseRawFormula look up names and GUIDs through the two events, which
 * are invoked without a null check, so a handler must be attached before either method is called.
 * DetermineDeelkostenposten and IsGekoppeld read the stored GUID form to find which standard posts
 * an aggregation post depends on. GetFormulaIngevuld puts amounts in place of the GUIDs, and
 * EvalFormula computes a number from that text. One fixed GUID value is a marker for every post
 * that GetKostenpostenVoorAggregatie returns for the group.
 */
using System;
using System.Collections.Generic;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using System.Text.RegularExpressions;
using System.Data;
using Renneno.RnB.Common;

namespace Renneno.RnB.Tasks
{
    public class AggrFormula
    {
        #region Events
        /// <summary>
        /// Looks up a post name in the current cost group; a null return makes
        /// GetRawFormulaFromText throw.
        /// </summary>
        public event KostenPostRequestedByNaamEventHandler KostenPostRequestedByNaam;
        /// <summary>
        /// Looks up a post GUID; a null return makes ParseRawFormula mark the reference as deleted
        /// instead of throwing.
        /// </summary>
        public event KostenPostRequestedByGuidEventHandler KostenPostRequestedByGuid;
        #endregion

        #region Constructor
        public AggrFormula()
        {
        }
        #endregion

        #region Fields
        /// <summary>
        /// Display name of the marker, read from the localized resources, so the readable form of a
        /// formula depends on the UI language.
        /// </summary>
        public static readonly string ALLEKOSTENPOSTENINGROEP_NAAM = MUI.ALLEKOSTENPOSTENINGROEP;
        /// <summary>
        /// Marker GUID stored in formulas in place of a post id; it is compared as a string, in the
        /// lowercase form that Guid.ToString produces.
        /// </summary>
        public const string ALLEKOSTENPOSTENINGROEP_GUID = "12121212-1212-1212-1212-121212121212";
        #endregion

        #region Public Methods

        /// <summary>
        /// Each "{...}" match comes from the original text, while replacements go into a copy.
        /// Example: "{Huur}*2", where the post named Huur has id g, becomes "{g}*2". An unknown
        /// name throws, so a formula with an unresolved name is never returned half converted.
        /// </summary>
        public string GetRawFormulaFromText(string humanText)
        {

            string text = humanText;

            // Maak een regex aan die een sting uitknipt welke tussen { } staan // 
            Regex regex = new Regex("{[^{}]*}");

            KostenPostEntity kostenpost = null;

            // knip alle woorden eruit die tussen { en } staan
            foreach (Match item in regex.Matches(text))
            {
                // Strips the surrounding braces; the pattern excludes nested braces, so "{a{b}}"
                // yields only "b".
                string kpName = item.Value.Substring(1, item.Value.Length - 2);

                // Speciaal geval: #ALLEKOSTENPOSTENINGROEP# (= "1212...").
                // Deze worden niet behandeld als afhankelijkheid, deze worden
                // standaard opgenomen in aggregatieposten
                if (kpName == ALLEKOSTENPOSTENINGROEP_NAAM)
                {
                    // Only the inner name is replaced, so the braces stay around the marker GUID,
                    // giving "{<marker GUID>}".
                    text = text.Replace(kpName, ALLEKOSTENPOSTENINGROEP_GUID.ToString());
                }
                else
                {
                    // Kostenpost met die naam ophalen uit kostengroep
                    kostenpost = this.KostenPostRequestedByNaam(kpName);
                    if (kostenpost == null) // Blijkbaar niet gevonden
                        throw new RnBExceptionOverig("Geen kostenpost met naam '" + kpName + "' gevonden in deze kostengroep");

                    // Vervang de { } gedeelten met de kostenpost-id (GUID)
                    text = text.Replace(item.Value, "{" + kostenpost.KostenPostId.ToString() + "}");
                }
            }

            return text;

        }

        /// <summary>
        /// Evaluates a formula whose placeholders are already numbers by setting it as a DataColumn
        /// expression; the value is computed when a row is added. Commas become dots so that a
        /// decimal comma written by a culture-aware ToString still parses, and line breaks are
        /// removed. Returns true with result 0 when the expression yields DBNull, false with error
        /// set when the value is not a decimal, and false with result -1 when parsing or evaluation
        /// throws.
        /// </summary>
        public bool EvalFormula(string formulaIngevuld, out decimal result, out string error)
        {
            // controleer of de RekenformuleIngevuld valide is
            error = null;
            bool ok = false;

            try
            {
                DataTable tableDoesItWork = new DataTable();
                DataColumn columnDoesItWork = new
                  DataColumn();
                // Example: "(10,5+2)\r\n*2" becomes "(10.5+2)*2", which evaluates to 25.
                columnDoesItWork.Expression = formulaIngevuld.Replace(",", ".").Replace("\n", string.Empty).Replace("\r", string.Empty).Trim();
                tableDoesItWork.Columns.Add(columnDoesItWork);
                tableDoesItWork.Rows.Add(tableDoesItWork.NewRow());

                if (tableDoesItWork.Rows[0][0] == DBNull.Value)
                {                    
                    ok = true;
                    result = 0;
                }
                else
                {
                    // The computed object goes back through its string form, so a non-numeric
                    // value such as the result of the comparison "1<2" fails TryParse and counts
                    // as an error.
                    ok = decimal.TryParse(tableDoesItWork.Rows[0][0].ToString(), out result);
                    if (!ok)
                    {
                        error = "Fout in formule, na invullen van getalswaarden resulteert formule: 'resultaat = " + formulaIngevuld + "'. Resultaat kan niet worden geïnterpreteerd als numerieke waarde.";
                    }
                }

            }
            catch (Exception exception)
            {
                ok = false;
                result = -1;
                // Shortens the parser message into the local wording and cuts off the trailing
                // position text, so only the description of the bad token is left.
                error = exception.Message.Replace("Syntax error: ", string.Empty);
                error = error.Replace("Cannot interpret token", "Ongeldige invoer rondom");
                if (error.Contains("at position"))
                {
                    error = error.Remove(error.IndexOf("at position"));
                }
            }
            return ok;
        }

        /// <summary>
        /// Fills DeelKostenposten of the period with the standard posts its stored formula refers
        /// to, replacing any earlier list. If the marker is present, the group's aggregation list
        /// is taken as a whole and other placeholders are not checked. Otherwise each placeholder
        /// must be valid GUID text (new Guid throws FormatException otherwise), belong to a post in
        /// the same group and be of the standard type. A post referenced twice is added twice.
        /// </summary>
        public void DetermineDeelkostenposten(KostenPeriodeEntity aggrPostPeriode)
        {
            if (aggrPostPeriode.KostenPost.KostenpostType != (byte)enmKostenpostType.aggregatiePost)
            {
                throw new RnBExceptionOverig("Vastellen van gerelateerde kostenposten van post '" + aggrPostPeriode.KostenPost.Naam + "' kan niet worden uitgevoerd, want die kostenpost is niet van het type 'aggregatiepost'");
            }

            aggrPostPeriode.DeelKostenposten = new KostenPostCollection();

            // houd bij welke {} voorkomen in formule
            if (aggrPostPeriode.AggregatieFormule.Contains(ALLEKOSTENPOSTENINGROEP_GUID))
            {
                foreach (KostenPostEntity kp in aggrPostPeriode.KostenPost.KostenGroep.KostenPost.GetKostenpostenVoorAggregatie())
                {
                    aggrPostPeriode.DeelKostenposten.Add(kp);
                }
            }
            else
            {
                // Maak een regex aan die een sting uitknipt welke tussen { } staan //
                Regex regex = new Regex("{[^{}]*}");

                // knip alle woorden eruit die tussen { en } staan
                foreach (Match item in regex.Matches(aggrPostPeriode.AggregatieFormule))
                {
                    // tekengedeelte uit de match halen (skip eerste en laatste char)
                    Guid kostenpostId = new Guid(item.Value.Substring(1, item.Value.Length - 2));
                    KostenPostEntity kp = aggrPostPeriode.KostenPost.KostenGroep.KostenPost.GetKostenPostById(kostenpostId);
                    if (kp == null)
                    {
                        throw new RnBExceptionOverig("Geen kostenpost met id " + kostenpostId.ToString() + " gevonden in kostengroep " + aggrPostPeriode.KostenPost.KostenGroep.Naam);
                    }
                    if (kp.KostenpostType != (byte)enmKostenpostType.standaardPost)
                    {
                        throw new RnBExceptionOverig("Kostenpost '" + kp.Naam + "' is niet van het goede kostenpost-type. Alleen standaard kostenposten mogen worden gebruikt in aggregatieposten.'");
                    }
                    aggrPostPeriode.DeelKostenposten.Add(kp);
                }

            }
        }

        /// <summary>
        /// Checkt of de gegeven aggregatiepost <paramref name="aggrPost"/> die standaardpost <paramref name="standaardPost"/> gebruikt in de formule. Manier: kijkt gewoon f de post in een van de periodes wordt gebruikt
        /// </summary>
        public static bool IsGekoppeld(KostenPostEntity aggrPost, KostenPostEntity standaardPost)
        {
            // Both type checks run before the search, so a wrong pair throws even when the formula
            // would match.
            if (aggrPost.KostenpostType != (byte)enmKostenpostType.aggregatiePost)
                throw new RnBExceptionOverig("post '" + aggrPost.Naam + "' moet van type 'aggregatiepost' zijn");

            if (standaardPost.KostenpostType != (byte)enmKostenpostType.standaardPost)
                throw new RnBExceptionOverig("post '" + standaardPost.Naam + "' moet van type 'standaardpost' zijn");
                        
            // Plain substring search over the formula of each period: the first period that
            // mentions the id returns true, and a post without periods gives false. A formula that
            // holds only the marker does not count as using the post.
            foreach (KostenPeriodeEntity actPeriode in aggrPost.KostenPeriode)
            {
                if (actPeriode.AggregatieFormule.Contains(standaardPost.KostenPostId.ToString()))
                {
                    return true;
                }
            }

            return false;
        }

        // Door ouderlijk aanroepende TaskCreateKostenlist gebruikt
        public string GetFormulaIngevuld(KostenPeriodeEntity aggrPeriode, Dictionary<Guid, Decimal> referencedBedragPerKostenpost)
        {
            // Builds the expression that EvalFormula evaluates. Each id in the dictionary is
            // replaced by the ToString of its amount, so ids that are not in the dictionary stay
            // as "{guid}" text.
            string text = aggrPeriode.AggregatieFormule;

            if (text.Contains(AggrFormula.ALLEKOSTENPOSTENINGROEP_GUID))
            {
                // Speciaal geval: #ALLEKOSTENPOSTENINGROEP#, betekent alle kostenposten die in deze kostengroep StandaardPost 
                // zijn.
                string toAdd = string.Empty;
                // Example: two posts with amounts 10 and 2.5 give "  (10+2.5) ", so "{marker}*2"
                // becomes "  (10+2.5) *2" and the sum stays grouped. With no posts, the marker is
                // replaced by an empty string. Each listed post needs an entry in the dictionary,
                // or the indexer throws KeyNotFoundException.
                List<KostenPostEntity> subkostenposten = aggrPeriode.KostenPost.KostenGroep.KostenPost.GetKostenpostenVoorAggregatie();
                if (subkostenposten.Count > 0)
                {
                    foreach (KostenPostEntity subkostenpost in subkostenposten)
                    {
                        toAdd = toAdd + "+" + referencedBedragPerKostenpost[subkostenpost.KostenPostId].ToString();
                    }

                    // nog gewoon, nog de "+" aan het begin hakken
                    toAdd = "  (" + toAdd.Substring(1) + ") ";
                }
                text = text.Replace("{" + AggrFormula.ALLEKOSTENPOSTENINGROEP_GUID + "}", toAdd.ToString());
            }

            foreach (Guid kostenPostId in referencedBedragPerKostenpost.Keys)
            {
                text = text.Replace("{" + kostenPostId.ToString() + "}", referencedBedragPerKostenpost[kostenPostId].ToString());
            }

            return text;
        }

        /// <summary>
        /// Produces, from a stored formula, the text shown to the user and a test formula with
        /// random numbers that EvalFormula can check. In the display text only the GUID inside the
        /// braces is replaced, so names keep their braces and the result is again valid input for
        /// GetRawFormulaFromText. A placeholder that is not a GUID makes the Guid constructor throw
        /// FormatException.
        /// </summary>
        public void ParseRawFormula(string rawFormula, out string displayText, out string testFormula)
        {
            // Maak een regex aan die een sting uitknipt welke tussen { } staan //
            Regex regex = new Regex("{[^{}]*}");

            KostenPostEntity kostenpost = null;

            displayText = rawFormula;
            testFormula = rawFormula;
            Random random = new Random();
            // knip alle woorden eruit die tussen { en } staan
            foreach (Match item in regex.Matches(rawFormula))
            {
                Guid kostenpstUID = new Guid(item.Value.Substring(1, item.Value.Length - 2));
                string guid = kostenpstUID.ToString();

                if (guid == ALLEKOSTENPOSTENINGROEP_GUID)
                {
                    displayText = displayText.Replace(guid, ALLEKOSTENPOSTENINGROEP_NAAM);
                    // Random.Next(50) returns 0 to 49 and "2" is appended, so each number is one
                    // of 2, 12, ..., 492 and never zero; for example, 7 becomes "72".
                    testFormula = testFormula.Replace(item.Value, random.Next(50).ToString() + 2.ToString());
                }
                else
                {
                    kostenpost = this.KostenPostRequestedByGuid(kostenpstUID);
                    if (kostenpost == null) // Blijkbaar niet: hak af en vervang...?
                    {
                        // A missing post shows as "{#Verwijderd#}", and the test formula gets
                        // "{?}", so it no longer holds a number at that place.
                        displayText = displayText.Replace(guid, "#Verwijderd#");
                        testFormula = testFormula.Replace(guid, "?");
                    }
                    else
                    {
                        displayText = displayText.Replace(kostenpost.KostenPostId.ToString(), kostenpost.Naam);
                        testFormula = testFormula.Replace(item.Value, random.Next(50).ToString() + 2.ToString());
                    }
                }
            }
        }
        #endregion


    }
}
