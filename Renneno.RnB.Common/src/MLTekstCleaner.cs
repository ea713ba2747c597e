/*
 * Deletes MLTekst rows left without an owner. For each enmMLEntiteitTypeID value, it removes rows
 * of that type whose Entiteit_ID is missing from the matching table, and then it removes rows with
 * a null Tekst. Each statement runs as an LLBLGen ActionQuery on the given connection, which is
 * closed and disposed on success. Any exception is swallowed.
 */
using System;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.SqlServerCe;

namespace Renneno.RnB.Common
{
    public class MLTekstCleaner
    {
        public static  void DeleteGhostMLTekstRecords(IDbConnection ormConnection)
        {
            try
            {
                if (ormConnection.Database == String.Empty) return; // databse weg / verplaatst?

                MessageDoorgeefluik.DispatchMessage("Cleaning file " + ormConnection.Database + "...");

                string sqlDeleteGhostMLTekstRecords =
                    @"DELETE FROM MLTekst  
                                      WHERE EntiteitType_ID = @typeID 
                                      AND   Entiteit_ID NOT IN 
                                        (SELECT #PKNAAM# FROM #TABLENAAM#)";

                int noOfRecordsDeleted = 0;
                // Table and key names come from the enum member name, so each member must name an
                // existing table with a <name>_ID column; otherwise the query throws, and the
                // catch silently ends the whole cleanup.
                foreach (enmMLEntiteitTypeID mlEntiteitTypeID in Enum.GetValues(typeof (enmMLEntiteitTypeID)))
                {
                    // Enum "EntityConstruct" wordt bv. omgezet naar: Construct_ID en Construct
                    string tableNaam = ((Object) mlEntiteitTypeID).ToString().Replace("Entity", String.Empty);

                    // vervang #tableNaam# en #pkNaam#
                    string sql = sqlDeleteGhostMLTekstRecords.Replace("#TABLENAAM#", tableNaam).Replace("#PKNAAM#", tableNaam + "_ID");

                    // stel sqlcommando op
                    SqlCeCommand selectQuery = new SqlCeCommand(sql);
                    // The enum value is cast to byte to fit the TinyInt parameter, so member
                    // values must stay within 0–255.
                    selectQuery.Parameters.Add("typeID", SqlDbType.TinyInt).Value = (byte) mlEntiteitTypeID;

                    // en gaan ermee!
                    IActionQuery actionQuery = new ActionQuery(ormConnection, selectQuery);
                    noOfRecordsDeleted += actionQuery.Execute();
                }

                // haal alle records met  tekst = null uit MLTEKST
                SqlCeCommand verwijderNullTekstTeksten = new SqlCeCommand(@"DELETE FROM MLTEkst WHERE Tekst IS NULL");
                IActionQuery actionQuery1 = new ActionQuery(ormConnection, verwijderNullTekstTeksten);
                noOfRecordsDeleted = actionQuery1.Execute();

                ormConnection.Close();
                ormConnection.Dispose();
            }
            catch
            {
                // dit soort hygiene-code moet stil kunnen falen
            }
        }
    }
}
