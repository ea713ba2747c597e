namespace Renneno.RnB.OrmKentallen
{
	/// <summary>Enumeration for the different kind of EntityTypes defined in this assembly </summary>
	public enum EntityType
	{
		/// <summary>
		/// The order of these members is the entity type number used by the factories. Reordering
		/// them changes which entity each number maps to.
		/// </summary>
		KentalEntity,
		/// <summary>
		/// Groups and projects share this one entity type and are told apart by IsProject.
		/// </summary>
		KentalGroepEntity,
		/// <summary>
		/// The settings entity has no link to groups or figures.
		/// </summary>
		RnBsettingEntity
	}
	/// <summary>Enumeration definition of all the fields in entity 'KentalEntity'</summary>
	public enum KentalFieldIndex
	{
		/// <summary>KentalId</summary>
		KentalId,
		/// <summary>KentalGroepId</summary>
		KentalGroepId,
		/// <summary>StartjaarTypeMin</summary>
		StartjaarTypeMin,
		/// <summary>StartjaarMin</summary>
		StartjaarMin,
		/// <summary>EindJaarTypeMin</summary>
		EindJaarTypeMin,
		/// <summary>EindjaarMin</summary>
		EindjaarMin,
		/// <summary>FreqTypeMin</summary>
		FreqTypeMin,
		/// <summary>FreqValueMin</summary>
		FreqValueMin,
		/// <summary>BedragTypeMin</summary>
		BedragTypeMin,
		/// <summary>BedragEuroMin</summary>
		BedragEuroMin,
		/// <summary>BedragEenheidMin</summary>
		BedragEenheidMin,
		/// <summary>BedragAantalMin</summary>
		BedragAantalMin,
		/// <summary>StartjaarTypeMax</summary>
		StartjaarTypeMax,
		/// <summary>StartjaarMax</summary>
		StartjaarMax,
		/// <summary>EindJaarTypeMax</summary>
		EindJaarTypeMax,
		/// <summary>EindjaarMax</summary>
		EindjaarMax,
		/// <summary>FreqTypeMax</summary>
		FreqTypeMax,
		/// <summary>FreqValueMax</summary>
		FreqValueMax,
		/// <summary>BedragTypeMax</summary>
		BedragTypeMax,
		/// <summary>BedragEuroMax</summary>
		BedragEuroMax,
		/// <summary>BedragEenheidMax</summary>
		BedragEenheidMax,
		/// <summary>BedragAantalMax</summary>
		BedragAantalMax,
		/// <summary>Naam</summary>
		Naam,
		/// <summary>Opmerking</summary>
		Opmerking,
		/// <summary>SortNr</summary>
		SortNr,
		/// <summary>HasFrequentieMin</summary>
		HasFrequentieMin,
		/// <summary>HasFrequentieMax</summary>
		HasFrequentieMax,
		/// <summary>HasKostenPerKeerMin</summary>
		HasKostenPerKeerMin,
		/// <summary>HasKostenPerKeerMax</summary>
		HasKostenPerKeerMax,
		/// <summary>HasStartjaarMin</summary>
		HasStartjaarMin,
		/// <summary>HasStartjaarMax</summary>
		HasStartjaarMax,
		/// <summary>HasEindjaarMin</summary>
		HasEindjaarMin,
		/// <summary>HasEindjaarMax</summary>
		HasEindjaarMax,
		/// <summary>Saved</summary>
		Saved,
		/// <summary>Omstandigheden</summary>
		Omstandigheden,
		/// <summary>Bron</summary>
		Bron,
		/// <summary>Dummy</summary>
		AmountOfFields
	}

	/// <summary>Enumeration definition of all the fields in entity 'KentalGroepEntity'</summary>
	public enum KentalGroepFieldIndex
	{
		/// <summary>KentalGroepId</summary>
		KentalGroepId,
		/// <summary>Naam</summary>
		Naam,
		/// <summary>IsProject</summary>
		IsProject,
		/// <summary>KentalGroepParentId</summary>
		KentalGroepParentId,
		/// <summary>SortNr</summary>
		SortNr,
		/// <summary>Opmerking</summary>
		Opmerking,
		/// <summary>Saved</summary>
		Saved,
		/// <summary>JaarPrijspeil</summary>
		JaarPrijspeil,
		/// <summary>Bron</summary>
		Bron,
		/// <summary>PasswordHash</summary>
		PasswordHash,
		/// <summary>Dummy</summary>
		AmountOfFields
	}

	/// <summary>Enumeration definition of all the fields in entity 'RnBsettingEntity'</summary>
	public enum RnBsettingFieldIndex
	{
		/// <summary>RnBkey</summary>
		RnBkey,
		/// <summary>RnBvalue</summary>
		RnBvalue,
		/// <summary>Dummy</summary>
		AmountOfFields
	}
}
