namespace Renneno.RnB.OrmKentallen.HelperClasses
{
	/// <summary>Class which provides the elementary persistence information, like mapping of field to column, type of column, length of column etc. </summary>
	internal class PersistenceInfoProviderCore : SD.LLBLGen.Pro.ORMSupportClasses.PersistenceInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal PersistenceInfoProviderCore()
		{
			Init();
		}
		
		/// <summary>Method which initializes the object, it will create for each Application Entity defined in the DBMS Adapter database
		/// an EntityMapper instance filled with a FieldPersistenceMapper for each field of that entity.</summary>
		private void Init()
		{
			// The argument is the number of entity mappings that follow (three Init calls below).
			base.InitClass(3);
			// Mapping for entity KentalEntity
			InitKentalEntityMappings();
			// Mapping for entity KentalGroepEntity
			InitKentalGroepEntityMappings();
			// Mapping for entity RnBsettingEntity
			InitRnBsettingEntityMappings();
		}
		
		/// <summary>Method which initializes the EntityMapper for entity: KentalEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitKentalEntityMappings()
		{
			// The last argument is the field count, 36, matching the field indexes 0 to 35 below.
			base.AddElementMapping("KentalEntity", @"RnBKentallen", @"dbo", "Kental", 36);
			// The final argument of each field mapping is its field index; indexes must be
			// contiguous from 0 and agree with the field index enum.
			base.AddElementFieldMapping("KentalEntity", "KentalId", "Kental_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("KentalEntity", "KentalGroepId", "KentalGroep_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("KentalEntity", "StartjaarTypeMin", "StartjaarTypeMin", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 2);
			base.AddElementFieldMapping("KentalEntity", "StartjaarMin", "StartjaarMin", true, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 3);
			base.AddElementFieldMapping("KentalEntity", "EindJaarTypeMin", "EindJaarTypeMin", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 4);
			base.AddElementFieldMapping("KentalEntity", "EindjaarMin", "EindjaarMin", true, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 5);
			base.AddElementFieldMapping("KentalEntity", "FreqTypeMin", "FreqTypeMin", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 6);
			base.AddElementFieldMapping("KentalEntity", "FreqValueMin", "FreqValueMin", true, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 7);
			base.AddElementFieldMapping("KentalEntity", "BedragTypeMin", "BedragTypeMin", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 8);
			// Money columns map to Decimal with scale 4 and precision 19.
			base.AddElementFieldMapping("KentalEntity", "BedragEuroMin", "BedragEuroMin", true, (int)System.Data.SqlDbType.Money, 0, 4, 19, false, "", null, typeof(System.Decimal), 9);
			base.AddElementFieldMapping("KentalEntity", "BedragEenheidMin", "BedragEenheidMin", true, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 10);
			// Real maps to Single with precision 24, so values hold about seven significant
			// digits.
			base.AddElementFieldMapping("KentalEntity", "BedragAantalMin", "BedragAantalMin", true, (int)System.Data.SqlDbType.Real, 0, 0, 24, false, "", null, typeof(System.Single), 11);
			base.AddElementFieldMapping("KentalEntity", "StartjaarTypeMax", "StartjaarTypeMax", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 12);
			base.AddElementFieldMapping("KentalEntity", "StartjaarMax", "StartjaarMax", true, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 13);
			base.AddElementFieldMapping("KentalEntity", "EindJaarTypeMax", "EindJaarTypeMax", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 14);
			base.AddElementFieldMapping("KentalEntity", "EindjaarMax", "EindjaarMax", true, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 15);
			base.AddElementFieldMapping("KentalEntity", "FreqTypeMax", "FreqTypeMax", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 16);
			base.AddElementFieldMapping("KentalEntity", "FreqValueMax", "FreqValueMax", true, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 17);
			base.AddElementFieldMapping("KentalEntity", "BedragTypeMax", "BedragTypeMax", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 18);
			base.AddElementFieldMapping("KentalEntity", "BedragEuroMax", "BedragEuroMax", true, (int)System.Data.SqlDbType.Money, 0, 4, 19, false, "", null, typeof(System.Decimal), 19);
			base.AddElementFieldMapping("KentalEntity", "BedragEenheidMax", "BedragEenheidMax", true, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 20);
			base.AddElementFieldMapping("KentalEntity", "BedragAantalMax", "BedragAantalMax", true, (int)System.Data.SqlDbType.Real, 0, 0, 24, false, "", null, typeof(System.Single), 21);
			base.AddElementFieldMapping("KentalEntity", "Naam", "Naam", false, (int)System.Data.SqlDbType.NVarChar, 100, 0, 0, false, "", null, typeof(System.String), 22);
			// NText length 1073741823 is the maximum character length for that column type.
			base.AddElementFieldMapping("KentalEntity", "Opmerking", "Opmerking", true, (int)System.Data.SqlDbType.NText, 1073741823, 0, 0, false, "", null, typeof(System.String), 23);
			base.AddElementFieldMapping("KentalEntity", "SortNr", "SortNr", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 24);
			base.AddElementFieldMapping("KentalEntity", "HasFrequentieMin", "HasFrequentieMin", false, (int)System.Data.SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean), 25);
			base.AddElementFieldMapping("KentalEntity", "HasFrequentieMax", "HasFrequentieMax", false, (int)System.Data.SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean), 26);
			base.AddElementFieldMapping("KentalEntity", "HasKostenPerKeerMin", "HasKostenPerKeerMin", false, (int)System.Data.SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean), 27);
			base.AddElementFieldMapping("KentalEntity", "HasKostenPerKeerMax", "HasKostenPerKeerMax", false, (int)System.Data.SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean), 28);
			base.AddElementFieldMapping("KentalEntity", "HasStartjaarMin", "HasStartjaarMin", false, (int)System.Data.SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean), 29);
			base.AddElementFieldMapping("KentalEntity", "HasStartjaarMax", "HasStartjaarMax", false, (int)System.Data.SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean), 30);
			base.AddElementFieldMapping("KentalEntity", "HasEindjaarMin", "HasEindjaarMin", false, (int)System.Data.SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean), 31);
			base.AddElementFieldMapping("KentalEntity", "HasEindjaarMax", "HasEindjaarMax", false, (int)System.Data.SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean), 32);
			// Non-nullable DateTime: a value must be set before saving.
			base.AddElementFieldMapping("KentalEntity", "Saved", "Saved", false, (int)System.Data.SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), 33);
			base.AddElementFieldMapping("KentalEntity", "Omstandigheden", "Omstandigheden", true, (int)System.Data.SqlDbType.NText, 1073741823, 0, 0, false, "", null, typeof(System.String), 34);
			base.AddElementFieldMapping("KentalEntity", "Bron", "Bron", true, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 35);
		}

		/// <summary>Method which initializes the EntityMapper for entity: KentalGroepEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitKentalGroepEntityMappings()
		{
			// Field count 10 matches indexes 0 to 9 below.
			base.AddElementMapping("KentalGroepEntity", @"RnBKentallen", @"dbo", "KentalGroep", 10);
			base.AddElementFieldMapping("KentalGroepEntity", "KentalGroepId", "KentalGroep_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("KentalGroepEntity", "Naam", "Naam", false, (int)System.Data.SqlDbType.NVarChar, 100, 0, 0, false, "", null, typeof(System.String), 1);
			base.AddElementFieldMapping("KentalGroepEntity", "IsProject", "IsProject", false, (int)System.Data.SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean), 2);
			// The only nullable GUID in this entity, so a group may have no parent.
			base.AddElementFieldMapping("KentalGroepEntity", "KentalGroepParentId", "KentalGroepParent_ID", true, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 3);
			base.AddElementFieldMapping("KentalGroepEntity", "SortNr", "SortNr", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 4);
			base.AddElementFieldMapping("KentalGroepEntity", "Opmerking", "Opmerking", true, (int)System.Data.SqlDbType.NText, 1073741823, 0, 0, false, "", null, typeof(System.String), 5);
			base.AddElementFieldMapping("KentalGroepEntity", "Saved", "Saved", false, (int)System.Data.SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), 6);
			base.AddElementFieldMapping("KentalGroepEntity", "JaarPrijspeil", "JaarPrijspeil", true, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 7);
			base.AddElementFieldMapping("KentalGroepEntity", "Bron", "Bron", true, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 8);
			base.AddElementFieldMapping("KentalGroepEntity", "PasswordHash", "PasswordHash", true, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 9);
		}

		/// <summary>Method which initializes the EntityMapper for entity: RnBsettingEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitRnBsettingEntityMappings()
		{
			// Field count 2 matches indexes 0 and 1 below.
			base.AddElementMapping("RnBsettingEntity", @"RnBKentallen", @"dbo", "RnBSetting", 2);
			// Property RnBkey maps to column RnBKey; only the casing differs, so keep both
			// spellings as they are.
			base.AddElementFieldMapping("RnBsettingEntity", "RnBkey", "RnBKey", false, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 0);
			base.AddElementFieldMapping("RnBsettingEntity", "RnBvalue", "RnBValue", false, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 1);
		}
	}
}
