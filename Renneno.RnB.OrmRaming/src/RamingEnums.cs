namespace Renneno.RnB.OrmRaming {

	/// <summary>Enumeration definition for Fase. </summary>
	public enum FaseFieldIndex
	{
		///<summary>FaseId. </summary>
		FaseId,
		///<summary>SettingFaseringId. </summary>
		SettingFaseringId,
		///<summary>Duur. </summary>
		Duur,
		///<summary>SortNr. </summary>
		SortNr,
		///<summary>Sentinel value, useful for iterating enum values.</summary>
		AmountOfFields
	};

	/// <summary>Enumeration definition for Inflatie. </summary>
	public enum InflatieFieldIndex
	{
		///<summary>InflatieId. </summary>
		InflatieId,
		///<summary>SettingFinancieelId. </summary>
		SettingFinancieelId,
		///<summary>KalJaarVanaf. </summary>
		KalJaarVanaf,
		///<summary>InflatiePerc. </summary>
		InflatiePerc,
		///<summary>Sentinel value, useful for iterating enum values.</summary>
		AmountOfFields
	};

	/// <summary>Enumeration definition for KostenGroep. </summary>
	public enum KostenGroepFieldIndex
	{
		///<summary>KostenGroepId. </summary>
		KostenGroepId,
		///<summary>KostenGroepType. </summary>
		KostenGroepType,
		///<summary>KostenGroepParentId. </summary>
		KostenGroepParentId,
		///<summary>SortNr. </summary>
		SortNr,
		///<summary>Saved. </summary>
		Saved,
		///<summary>Geopend. </summary>
		Geopend,
		///<summary>PasswordHash. </summary>
		PasswordHash,
		///<summary>Talen. </summary>
		Talen,
		///<summary>Sentinel value, useful for iterating enum values.</summary>
		AmountOfFields
	};

	/// <summary>Enumeration definition for KostenPeriode. </summary>
	public enum KostenPeriodeFieldIndex
	{
		///<summary>KostenPeriodeId. </summary>
		KostenPeriodeId,
		///<summary>KostenPostId. </summary>
		KostenPostId,
		///<summary>FaseId. </summary>
		FaseId,
		///<summary>StartjaarType. </summary>
		StartjaarType,
		///<summary>Startjaar. </summary>
		Startjaar,
		///<summary>EindJaarType. </summary>
		EindJaarType,
		///<summary>Eindjaar. </summary>
		Eindjaar,
		///<summary>FreqType. </summary>
		FreqType,
		///<summary>FreqValue. </summary>
		FreqValue,
		///<summary>BedragType. </summary>
		BedragType,
		///<summary>BedragEuro. </summary>
		BedragEuro,
		///<summary>BedragAantal. </summary>
		BedragAantal,
		///<summary>NcwcalcResult. </summary>
		NcwcalcResult,
		///<summary>AggregatieFormule. </summary>
		AggregatieFormule,
		///<summary>Saved. </summary>
		Saved,
		///<summary>KentalId. </summary>
		KentalId,
		///<summary>KentalInfo. </summary>
		KentalInfo,
		///<summary>KentalApplied. </summary>
		KentalApplied,
		///<summary>NcwcalcResultType. </summary>
		NcwcalcResultType,
		///<summary>Sentinel value, useful for iterating enum values.</summary>
		AmountOfFields
	};

	/// <summary>Enumeration definition for KostenPost. </summary>
	public enum KostenPostFieldIndex
	{
		///<summary>KostenPostId. </summary>
		KostenPostId,
		///<summary>KostenGroepId. </summary>
		KostenGroepId,
		///<summary>IsGefaseerd. </summary>
		IsGefaseerd,
		///<summary>SortNr. </summary>
		SortNr,
		///<summary>KostenpostType. </summary>
		KostenpostType,
		///<summary>Ncwinvoer. </summary>
		Ncwinvoer,
		///<summary>Samenloop. </summary>
		Samenloop,
		///<summary>Saved. </summary>
		Saved,
		///<summary>Sentinel value, useful for iterating enum values.</summary>
		AmountOfFields
	};

	/// <summary>Enumeration definition for Mltekst. </summary>
	public enum MltekstFieldIndex
	{
		///<summary>Id. </summary>
		Id,
		///<summary>TaalId. </summary>
		TaalId,
		///<summary>EntiteitTypeId. </summary>
		EntiteitTypeId,
		///<summary>EntiteitId. </summary>
		EntiteitId,
		///<summary>VeldId. </summary>
		VeldId,
		///<summary>Tekst. </summary>
		Tekst,
		///<summary>Sentinel value, useful for iterating enum values.</summary>
		AmountOfFields
	};

	/// <summary>Enumeration definition for RnBsetting. </summary>
	public enum RnBsettingFieldIndex
	{
		///<summary>RnBkey. </summary>
		RnBkey,
		///<summary>RnBvalue. </summary>
		RnBvalue,
		///<summary>Sentinel value, useful for iterating enum values.</summary>
		AmountOfFields
	};

	/// <summary>Enumeration definition for SettingAlgemeen. </summary>
	public enum SettingAlgemeenFieldIndex
	{
		///<summary>SettingAlgemeenId. </summary>
		SettingAlgemeenId,
		///<summary>KostenGroepId. </summary>
		KostenGroepId,
		///<summary>LocatieNaam. </summary>
		LocatieNaam,
		///<summary>GlobisCode. </summary>
		GlobisCode,
		///<summary>Sentinel value, useful for iterating enum values.</summary>
		AmountOfFields
	};

	/// <summary>Enumeration definition for SettingFasering. </summary>
	public enum SettingFaseringFieldIndex
	{
		///<summary>SettingFaseringId. </summary>
		SettingFaseringId,
		///<summary>KostenGroepId. </summary>
		KostenGroepId,
		///<summary>FaseringOptie. </summary>
		FaseringOptie,
		///<summary>Sentinel value, useful for iterating enum values.</summary>
		AmountOfFields
	};

	/// <summary>Enumeration definition for SettingFinancieel. </summary>
	public enum SettingFinancieelFieldIndex
	{
		///<summary>SettingFinancieelId. </summary>
		SettingFinancieelId,
		///<summary>Rente. </summary>
		Rente,
		///<summary>AanvangsjaarNcwcalc. </summary>
		AanvangsjaarNcwcalc,
		///<summary>KostenGroepId. </summary>
		KostenGroepId,
		///<summary>JaarPrijspeil. </summary>
		JaarPrijspeil,
		///<summary>Sentinel value, useful for iterating enum values.</summary>
		AmountOfFields
	};
}
