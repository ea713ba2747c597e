-- Schema of a key-figures file (.rnbK): a SQLite database, one table per entity of Renneno.RnB.OrmKentallen
-- (as its PersistenceInfoProviderCore maps them). Keys are client-set Guids.
-- Key figures go with their group (ON DELETE CASCADE); sub groups are deleted by the program
-- (KentalGroepEntity.DeleteCascadingRecursive).
-- The GUI's templates are made from this script with Debian's sqlite3, in Renneno.RnB.WpfGui/src/Resources:
--   sqlite3 File_Kentallen_Empty.rnbK < ../../../Renneno.RnB.OrmKentallen/RnBKentallen.sql
--   sqlite3 File_Kentallen_Default.rnbK < ../../../Renneno.RnB.OrmKentallen/RnBKentallen.sql

CREATE TABLE Kental (
	Kental_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	KentalGroep_ID UNIQUEIDENTIFIER NOT NULL REFERENCES KentalGroep(KentalGroep_ID) ON DELETE CASCADE,
	StartjaarTypeMin INT,
	StartjaarMin INT,
	EindJaarTypeMin INT,
	EindjaarMin INT,
	FreqTypeMin INT,
	FreqValueMin INT,
	BedragTypeMin INT,
	BedragEuroMin MONEY,
	BedragEenheidMin NVARCHAR(50),
	BedragAantalMin REAL,
	StartjaarTypeMax INT,
	StartjaarMax INT,
	EindJaarTypeMax INT,
	EindjaarMax INT,
	FreqTypeMax INT,
	FreqValueMax INT,
	BedragTypeMax INT,
	BedragEuroMax MONEY,
	BedragEenheidMax NVARCHAR(50),
	BedragAantalMax REAL,
	Naam NVARCHAR(100),
	Opmerking NTEXT,
	SortNr INT,
	HasFrequentieMin BIT,
	HasFrequentieMax BIT,
	HasKostenPerKeerMin BIT,
	HasKostenPerKeerMax BIT,
	HasStartjaarMin BIT,
	HasStartjaarMax BIT,
	HasEindjaarMin BIT,
	HasEindjaarMax BIT,
	Saved DATETIME,
	Omstandigheden NTEXT,
	Bron NVARCHAR(50)
);

CREATE TABLE KentalGroep (
	KentalGroep_ID UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
	Naam NVARCHAR(100),
	IsProject BIT,
	KentalGroepParent_ID UNIQUEIDENTIFIER REFERENCES KentalGroep(KentalGroep_ID),
	SortNr INT,
	Opmerking NTEXT,
	Saved DATETIME,
	JaarPrijspeil INT,
	Bron NVARCHAR(50),
	PasswordHash NVARCHAR(50)
);

CREATE TABLE RnBSetting (
	RnBKey NVARCHAR(50) NOT NULL PRIMARY KEY,
	RnBValue NVARCHAR(50)
);
