-- Schema of an estimate file (.rnbR): a SQLite database, one table per entity of Renneno.RnB.OrmRaming
-- (PersistenceInfoProviderCore maps the fields onto these columns). Keys are client-set Guids.
-- Child rows that the program does not delete itself go with their parent (ON DELETE CASCADE);
-- sub groups, phasings, phases and the periods of a phase are deleted by the program (MainDAL.DeleteFromDb).
-- MLTekst has no foreign key: MLTekstCleaner removes texts whose entity is gone.
-- The GUI's templates are made from this script with Debian's sqlite3, in Renneno.RnB.WpfGui/src/Resources:
--   sqlite3 File_Ramingen_Empty.rnbR < ../../../Renneno.RnB.OrmRaming/RnBRaming.sql
--   sqlite3 File_Ramingen_Default.rnbR < ../../../Renneno.RnB.OrmRaming/RnBRaming.sql

CREATE TABLE AlgInvoerItem (
	AlgInvoerItem_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	SettingAlgemeen_ID UNIQUEIDENTIFIER NOT NULL REFERENCES SettingAlgemeen(SettingAlgemeen_ID) ON DELETE CASCADE,
	Sleutel NVARCHAR(100),
	Waarde NTEXT
);

CREATE TABLE AlgParticipant (
	AlgParticipant_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	SettingAlgemeen_ID UNIQUEIDENTIFIER NOT NULL REFERENCES SettingAlgemeen(SettingAlgemeen_ID) ON DELETE CASCADE,
	Rol NVARCHAR(100),
	Naam NVARCHAR(100),
	Cp NVARCHAR(100),
	Tel NVARCHAR(30),
	Email NVARCHAR(150),
	Adres NTEXT,
	Referentiecode NTEXT,
	Dossiernr NTEXT
);

CREATE TABLE Fase (
	Fase_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	SettingFasering_ID UNIQUEIDENTIFIER NOT NULL REFERENCES SettingFasering(SettingFasering_ID),
	Duur INT,
	SortNr INT
);

CREATE TABLE Inflatie (
	Inflatie_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	SettingFinancieel_ID UNIQUEIDENTIFIER NOT NULL REFERENCES SettingFinancieel(SettingFinancieel_ID) ON DELETE CASCADE,
	KalJaarVanaf INT,
	InflatiePerc REAL
);

CREATE TABLE KostenGroep (
	KostenGroep_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	KostenGroepType INT,
	KostenGroepParent_ID UNIQUEIDENTIFIER REFERENCES KostenGroep(KostenGroep_ID),
	SortNr INT,
	Saved DATETIME,
	Geopend DATETIME,
	PasswordHash NVARCHAR(50),
	Talen NVARCHAR(50)
);

CREATE TABLE KostenPeriode (
	KostenPeriode_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	KostenPost_ID UNIQUEIDENTIFIER NOT NULL REFERENCES KostenPost(KostenPost_ID) ON DELETE CASCADE,
	Fase_ID UNIQUEIDENTIFIER REFERENCES Fase(Fase_ID),
	StartjaarType INT,
	Startjaar INT,
	EindJaarType INT,
	Eindjaar INT,
	FreqType INT,
	FreqValue INT,
	BedragType INT,
	BedragEuro MONEY,
	BedragAantal REAL,
	NcwcalcResult MONEY,
	AggregatieFormule NTEXT,
	Saved DATETIME,
	KentalId UNIQUEIDENTIFIER,
	KentalInfo NTEXT,
	KentalApplied DATETIME,
	NcwcalcResultType INT
);

CREATE TABLE KostenPost (
	KostenPost_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	KostenGroep_ID UNIQUEIDENTIFIER NOT NULL REFERENCES KostenGroep(KostenGroep_ID) ON DELETE CASCADE,
	IsGefaseerd BIT,
	SortNr INT,
	KostenpostType INT,
	Ncwinvoer MONEY,
	Samenloop REAL,
	Saved DATETIME
);

CREATE TABLE MLTekst (
	MLTekst_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	Taal_ID TINYINT,
	EntiteitType_ID TINYINT,
	Entiteit_ID UNIQUEIDENTIFIER,
	Veld_ID TINYINT,
	Tekst NTEXT
);

CREATE TABLE RnBSetting (
	RnBKey NVARCHAR(50) NOT NULL PRIMARY KEY,
	RnBValue NVARCHAR(50)
);

CREATE TABLE SettingAlgemeen (
	SettingAlgemeen_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	KostenGroep_ID UNIQUEIDENTIFIER NOT NULL REFERENCES KostenGroep(KostenGroep_ID) ON DELETE CASCADE,
	LocatieNaam NVARCHAR(250),
	GlobisCode NVARCHAR(100)
);

CREATE TABLE SettingFasering (
	SettingFasering_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	KostenGroep_ID UNIQUEIDENTIFIER NOT NULL REFERENCES KostenGroep(KostenGroep_ID),
	FaseringOptie INT
);

CREATE TABLE SettingFinancieel (
	SettingFinancieel_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	Rente REAL,
	AanvangsjaarNcwcalc INT,
	KostenGroep_ID UNIQUEIDENTIFIER NOT NULL REFERENCES KostenGroep(KostenGroep_ID) ON DELETE CASCADE,
	JaarPrijspeil INT
);
