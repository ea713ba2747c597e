namespace Renneno.RnB.OrmRaming.HelperClasses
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
			base.InitClass(12);
			InitAlgInvoerItemEntityMappings();
			InitAlgParticipantEntityMappings();
			InitFaseEntityMappings();
			InitInflatieEntityMappings();
			InitKostenGroepEntityMappings();
			InitKostenPeriodeEntityMappings();
			InitKostenPostEntityMappings();
			InitMltekstEntityMappings();
			InitRnBsettingEntityMappings();
			InitSettingAlgemeenEntityMappings();
			InitSettingFaseringEntityMappings();
			InitSettingFinancieelEntityMappings();
		}

		/// <summary>Method which initializes the EntityMapper for entity: AlgInvoerItemEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitAlgInvoerItemEntityMappings()
		{
			base.AddElementMapping("AlgInvoerItemEntity", @"RnBRaming", @"dbo", "AlgInvoerItem", 4);
			base.AddElementFieldMapping("AlgInvoerItemEntity", "AlgInvoerItemId", "AlgInvoerItem_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("AlgInvoerItemEntity", "SettingAlgemeenId", "SettingAlgemeen_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("AlgInvoerItemEntity", "Sleutel", "Sleutel", false, (int)System.Data.SqlDbType.NVarChar, 100, 0, 0, false, "", null, typeof(System.String), 2);
			base.AddElementFieldMapping("AlgInvoerItemEntity", "Waarde", "Waarde", false, (int)System.Data.SqlDbType.NText, 1073741823, 0, 0, false, "", null, typeof(System.String), 3);
		}

		/// <summary>Method which initializes the EntityMapper for entity: AlgParticipantEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitAlgParticipantEntityMappings()
		{
			base.AddElementMapping("AlgParticipantEntity", @"RnBRaming", @"dbo", "AlgParticipant", 10);
			base.AddElementFieldMapping("AlgParticipantEntity", "AlgParticipantId", "AlgParticipant_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("AlgParticipantEntity", "SettingAlgemeenId", "SettingAlgemeen_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("AlgParticipantEntity", "Rol", "Rol", false, (int)System.Data.SqlDbType.NVarChar, 100, 0, 0, false, "", null, typeof(System.String), 2);
			base.AddElementFieldMapping("AlgParticipantEntity", "Naam", "Naam", false, (int)System.Data.SqlDbType.NVarChar, 100, 0, 0, false, "", null, typeof(System.String), 3);
			base.AddElementFieldMapping("AlgParticipantEntity", "Cp", "Cp", true, (int)System.Data.SqlDbType.NVarChar, 100, 0, 0, false, "", null, typeof(System.String), 4);
			base.AddElementFieldMapping("AlgParticipantEntity", "Tel", "Tel", true, (int)System.Data.SqlDbType.NVarChar, 30, 0, 0, false, "", null, typeof(System.String), 5);
			base.AddElementFieldMapping("AlgParticipantEntity", "Email", "Email", true, (int)System.Data.SqlDbType.NVarChar, 150, 0, 0, false, "", null, typeof(System.String), 6);
			base.AddElementFieldMapping("AlgParticipantEntity", "Adres", "Adres", true, (int)System.Data.SqlDbType.NText, 1073741823, 0, 0, false, "", null, typeof(System.String), 7);
			base.AddElementFieldMapping("AlgParticipantEntity", "Referentiecode", "Referentiecode", true, (int)System.Data.SqlDbType.NText, 1073741823, 0, 0, false, "", null, typeof(System.String), 8);
			base.AddElementFieldMapping("AlgParticipantEntity", "Dossiernr", "Dossiernr", true, (int)System.Data.SqlDbType.NText, 1073741823, 0, 0, false, "", null, typeof(System.String), 9);
		}

		/// <summary>Method which initializes the EntityMapper for entity: FaseEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitFaseEntityMappings()
		{
			base.AddElementMapping("FaseEntity", @"RnBRaming", @"dbo", "Fase", 4);
			base.AddElementFieldMapping("FaseEntity", "FaseId", "Fase_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("FaseEntity", "SettingFaseringId", "SettingFasering_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("FaseEntity", "Duur", "Duur", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 2);
			base.AddElementFieldMapping("FaseEntity", "SortNr", "SortNr", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 3);
		}

		/// <summary>Method which initializes the EntityMapper for entity: InflatieEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitInflatieEntityMappings()
		{
			base.AddElementMapping("InflatieEntity", @"RnBRaming", @"dbo", "Inflatie", 4);
			base.AddElementFieldMapping("InflatieEntity", "InflatieId", "Inflatie_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("InflatieEntity", "SettingFinancieelId", "SettingFinancieel_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("InflatieEntity", "KalJaarVanaf", "KalJaarVanaf", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 2);
			base.AddElementFieldMapping("InflatieEntity", "InflatiePerc", "InflatiePerc", false, (int)System.Data.SqlDbType.Real, 0, 0, 24, false, "", null, typeof(System.Single), 3);
		}

		/// <summary>Method which initializes the EntityMapper for entity: KostenGroepEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitKostenGroepEntityMappings()
		{
			base.AddElementMapping("KostenGroepEntity", @"RnBRaming", @"dbo", "KostenGroep", 8);
			base.AddElementFieldMapping("KostenGroepEntity", "KostenGroepId", "KostenGroep_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("KostenGroepEntity", "KostenGroepType", "KostenGroepType", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 1);
			base.AddElementFieldMapping("KostenGroepEntity", "KostenGroepParentId", "KostenGroepParent_ID", true, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 2);
			base.AddElementFieldMapping("KostenGroepEntity", "SortNr", "SortNr", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 3);
			base.AddElementFieldMapping("KostenGroepEntity", "Saved", "Saved", false, (int)System.Data.SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), 4);
			base.AddElementFieldMapping("KostenGroepEntity", "Geopend", "Geopend", true, (int)System.Data.SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), 5);
			base.AddElementFieldMapping("KostenGroepEntity", "PasswordHash", "PasswordHash", true, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 6);
			base.AddElementFieldMapping("KostenGroepEntity", "Talen", "Talen", false, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 7);
		}

		/// <summary>Method which initializes the EntityMapper for entity: KostenPeriodeEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitKostenPeriodeEntityMappings()
		{
			base.AddElementMapping("KostenPeriodeEntity", @"RnBRaming", @"dbo", "KostenPeriode", 19);
			base.AddElementFieldMapping("KostenPeriodeEntity", "KostenPeriodeId", "KostenPeriode_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("KostenPeriodeEntity", "KostenPostId", "KostenPost_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("KostenPeriodeEntity", "FaseId", "Fase_ID", true, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 2);
			base.AddElementFieldMapping("KostenPeriodeEntity", "StartjaarType", "StartjaarType", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 3);
			base.AddElementFieldMapping("KostenPeriodeEntity", "Startjaar", "Startjaar", true, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 4);
			base.AddElementFieldMapping("KostenPeriodeEntity", "EindJaarType", "EindJaarType", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 5);
			base.AddElementFieldMapping("KostenPeriodeEntity", "Eindjaar", "Eindjaar", true, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 6);
			base.AddElementFieldMapping("KostenPeriodeEntity", "FreqType", "FreqType", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 7);
			base.AddElementFieldMapping("KostenPeriodeEntity", "FreqValue", "FreqValue", true, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 8);
			base.AddElementFieldMapping("KostenPeriodeEntity", "BedragType", "BedragType", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 9);
			base.AddElementFieldMapping("KostenPeriodeEntity", "BedragEuro", "BedragEuro", true, (int)System.Data.SqlDbType.Money, 0, 4, 19, false, "", null, typeof(System.Decimal), 10);
			base.AddElementFieldMapping("KostenPeriodeEntity", "BedragAantal", "BedragAantal", true, (int)System.Data.SqlDbType.Real, 0, 0, 24, false, "", null, typeof(System.Single), 11);
			base.AddElementFieldMapping("KostenPeriodeEntity", "NcwcalcResult", "NcwcalcResult", false, (int)System.Data.SqlDbType.Money, 0, 4, 19, false, "", null, typeof(System.Decimal), 12);
			base.AddElementFieldMapping("KostenPeriodeEntity", "AggregatieFormule", "AggregatieFormule", true, (int)System.Data.SqlDbType.NText, 1073741823, 0, 0, false, "", null, typeof(System.String), 13);
			base.AddElementFieldMapping("KostenPeriodeEntity", "Saved", "Saved", false, (int)System.Data.SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), 14);
			base.AddElementFieldMapping("KostenPeriodeEntity", "KentalId", "KentalId", true, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 15);
			base.AddElementFieldMapping("KostenPeriodeEntity", "KentalInfo", "KentalInfo", true, (int)System.Data.SqlDbType.NText, 1073741823, 0, 0, false, "", null, typeof(System.String), 16);
			base.AddElementFieldMapping("KostenPeriodeEntity", "KentalApplied", "KentalApplied", true, (int)System.Data.SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), 17);
			base.AddElementFieldMapping("KostenPeriodeEntity", "NcwcalcResultType", "NcwcalcResultType", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 18);
		}

		/// <summary>Method which initializes the EntityMapper for entity: KostenPostEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitKostenPostEntityMappings()
		{
			base.AddElementMapping("KostenPostEntity", @"RnBRaming", @"dbo", "KostenPost", 8);
			base.AddElementFieldMapping("KostenPostEntity", "KostenPostId", "KostenPost_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("KostenPostEntity", "KostenGroepId", "KostenGroep_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("KostenPostEntity", "IsGefaseerd", "IsGefaseerd", false, (int)System.Data.SqlDbType.Bit, 0, 0, 0, false, "", null, typeof(System.Boolean), 2);
			base.AddElementFieldMapping("KostenPostEntity", "SortNr", "SortNr", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 3);
			base.AddElementFieldMapping("KostenPostEntity", "KostenpostType", "KostenpostType", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 4);
			base.AddElementFieldMapping("KostenPostEntity", "Ncwinvoer", "Ncwinvoer", true, (int)System.Data.SqlDbType.Money, 0, 4, 19, false, "", null, typeof(System.Decimal), 5);
			base.AddElementFieldMapping("KostenPostEntity", "Samenloop", "Samenloop", false, (int)System.Data.SqlDbType.Real, 0, 0, 24, false, "", null, typeof(System.Single), 6);
			base.AddElementFieldMapping("KostenPostEntity", "Saved", "Saved", false, (int)System.Data.SqlDbType.DateTime, 0, 0, 0, false, "", null, typeof(System.DateTime), 7);
		}

		/// <summary>Method which initializes the EntityMapper for entity: MltekstEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitMltekstEntityMappings()
		{
			base.AddElementMapping("MltekstEntity", @"RnBRaming", @"dbo", "MLTekst", 6);
			base.AddElementFieldMapping("MltekstEntity", "Id", "MLTekst_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("MltekstEntity", "TaalId", "Taal_ID", false, (int)System.Data.SqlDbType.TinyInt, 0, 0, 3, false, "", null, typeof(System.Byte), 1);
			base.AddElementFieldMapping("MltekstEntity", "EntiteitTypeId", "EntiteitType_ID", false, (int)System.Data.SqlDbType.TinyInt, 0, 0, 3, false, "", null, typeof(System.Byte), 2);
			base.AddElementFieldMapping("MltekstEntity", "EntiteitId", "Entiteit_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 3);
			base.AddElementFieldMapping("MltekstEntity", "VeldId", "Veld_ID", false, (int)System.Data.SqlDbType.TinyInt, 0, 0, 3, false, "", null, typeof(System.Byte), 4);
			base.AddElementFieldMapping("MltekstEntity", "Tekst", "Tekst", true, (int)System.Data.SqlDbType.NText, 1073741823, 0, 0, false, "", null, typeof(System.String), 5);
		}

		/// <summary>Method which initializes the EntityMapper for entity: RnBsettingEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitRnBsettingEntityMappings()
		{
			base.AddElementMapping("RnBsettingEntity", @"RnBRaming", @"dbo", "RnBSetting", 2);
			base.AddElementFieldMapping("RnBsettingEntity", "RnBkey", "RnBKey", false, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 0);
			base.AddElementFieldMapping("RnBsettingEntity", "RnBvalue", "RnBValue", false, (int)System.Data.SqlDbType.NVarChar, 50, 0, 0, false, "", null, typeof(System.String), 1);
		}

		/// <summary>Method which initializes the EntityMapper for entity: SettingAlgemeenEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitSettingAlgemeenEntityMappings()
		{
			base.AddElementMapping("SettingAlgemeenEntity", @"RnBRaming", @"dbo", "SettingAlgemeen", 4);
			base.AddElementFieldMapping("SettingAlgemeenEntity", "SettingAlgemeenId", "SettingAlgemeen_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("SettingAlgemeenEntity", "KostenGroepId", "KostenGroep_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("SettingAlgemeenEntity", "LocatieNaam", "LocatieNaam", true, (int)System.Data.SqlDbType.NVarChar, 250, 0, 0, false, "", null, typeof(System.String), 2);
			base.AddElementFieldMapping("SettingAlgemeenEntity", "GlobisCode", "GlobisCode", true, (int)System.Data.SqlDbType.NVarChar, 100, 0, 0, false, "", null, typeof(System.String), 3);
		}

		/// <summary>Method which initializes the EntityMapper for entity: SettingFaseringEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitSettingFaseringEntityMappings()
		{
			base.AddElementMapping("SettingFaseringEntity", @"RnBRaming", @"dbo", "SettingFasering", 3);
			base.AddElementFieldMapping("SettingFaseringEntity", "SettingFaseringId", "SettingFasering_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("SettingFaseringEntity", "KostenGroepId", "KostenGroep_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 1);
			base.AddElementFieldMapping("SettingFaseringEntity", "FaseringOptie", "FaseringOptie", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 2);
		}

		/// <summary>Method which initializes the EntityMapper for entity: SettingFinancieelEntity. Each entity has 2 elements in the mapper: Name of target (database object, e.g. table name) which stores the data for the entity and a list of fields which contains a FieldPersistenceMapper for each field of the entity.</summary>
		private void InitSettingFinancieelEntityMappings()
		{
			base.AddElementMapping("SettingFinancieelEntity", @"RnBRaming", @"dbo", "SettingFinancieel", 5);
			base.AddElementFieldMapping("SettingFinancieelEntity", "SettingFinancieelId", "SettingFinancieel_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 0);
			base.AddElementFieldMapping("SettingFinancieelEntity", "Rente", "Rente", false, (int)System.Data.SqlDbType.Real, 0, 0, 24, false, "", null, typeof(System.Single), 1);
			base.AddElementFieldMapping("SettingFinancieelEntity", "AanvangsjaarNcwcalc", "AanvangsjaarNcwcalc", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 2);
			base.AddElementFieldMapping("SettingFinancieelEntity", "KostenGroepId", "KostenGroep_ID", false, (int)System.Data.SqlDbType.UniqueIdentifier, 0, 0, 0, false, "", null, typeof(System.Guid), 3);
			base.AddElementFieldMapping("SettingFinancieelEntity", "JaarPrijspeil", "JaarPrijspeil", false, (int)System.Data.SqlDbType.Int, 0, 0, 10, false, "", null, typeof(System.Int32), 4);
		}
	}
}
