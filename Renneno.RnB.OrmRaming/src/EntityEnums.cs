using System;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming
{
	/// <summary>Enum definition for all the fields mapped in the AlgInvoerItemEntity.</summary>
	/// <remarks>Do not modify the enum's element values. If you want to modify these, you have to modify the generator templates, as these values
	/// are referred to by name in code.</remarks>
	public enum AlgInvoerItemFieldIndex
	{
		/// <summary>Member of AlgInvoerItemEntity. Mapped on database field: Id</summary>
		AlgInvoerItemId = 0,
		/// <summary>Member of AlgInvoerItemEntity. Mapped on database field: AlgemeenId</summary>
		SettingAlgemeenId = 1,
		/// <summary>Member of AlgInvoerItemEntity. Mapped on database field: Sleutel</summary>
		Sleutel = 2,
		/// <summary>Member of AlgInvoerItemEntity. Mapped on database field: Waarde</summary>
		Waarde = 3,
		/// <summary>Number of fields in AlgInvoerItemEntity</summary>
		AmountOfFields = 4,
	}
	/// <summary>Enum definition for all the fields mapped in the AlgParticipantEntity.</summary>
	/// <remarks>Do not modify the enum's element values. If you want to modify these, you have to modify the generator templates, as these values
	/// are referred to by name in code.</remarks>
	public enum AlgParticipantFieldIndex
	{
		/// <summary>Member of AlgParticipantEntity. Mapped on database field: Id</summary>
		AlgParticipantId = 0,
		/// <summary>Member of AlgParticipantEntity. Mapped on database field: AlgemeenId</summary>
		SettingAlgemeenId = 1,
		/// <summary>Member of AlgParticipantEntity. Mapped on database field: Rol</summary>
		Rol = 2,
		/// <summary>Member of AlgParticipantEntity. Mapped on database field: Naam</summary>
		Naam = 3,
		/// <summary>Member of AlgParticipantEntity. Mapped on database field: Cp</summary>
		Cp = 4,
		/// <summary>Member of AlgParticipantEntity. Mapped on database field: Tel</summary>
		Tel = 5,
		/// <summary>Member of AlgParticipantEntity. Mapped on database field: Email</summary>
		Email = 6,
		/// <summary>Member of AlgParticipantEntity. Mapped on database field: Adres</summary>
		Adres = 7,
		/// <summary>Member of AlgParticipantEntity. Mapped on database field: Referentiecode</summary>
		Referentiecode = 8,
		/// <summary>Member of AlgParticipantEntity. Mapped on database field: Dossiernr</summary>
		Dossiernr = 9,
		/// <summary>Number of fields in AlgParticipantEntity</summary>
		AmountOfFields = 10,
	}
	/// <summary>Enum definition for all the entity types defined in this namespace.</summary>
	/// <remarks>Do not modify the enum's element values. If you want to modify these, you have to modify the generation templates, as these values are persisted as ordinal values and
	/// doing so with different values will lead to errors in your code.</remarks>
	public enum EntityType
	{
		/// <summary>Member of EntityType, mapped on entity with name: 'AlgInvoerItemEntity'</summary>
		AlgInvoerItemEntity = 0,
		/// <summary>Member of EntityType, mapped on entity with name: 'AlgParticipantEntity'</summary>
		AlgParticipantEntity = 1,
		/// <summary>Member of EntityType, mapped on entity with name: 'FaseEntity'</summary>
		FaseEntity = 2,
		/// <summary>Member of EntityType, mapped on entity with name: 'InflatieEntity'</summary>
		InflatieEntity = 3,
		/// <summary>Member of EntityType, mapped on entity with name: 'KostenGroepEntity'</summary>
		KostenGroepEntity = 4,
		/// <summary>Member of EntityType, mapped on entity with name: 'KostenPeriodeEntity'</summary>
		KostenPeriodeEntity = 5,
		/// <summary>Member of EntityType, mapped on entity with name: 'KostenPostEntity'</summary>
		KostenPostEntity = 6,
		/// <summary>Member of EntityType, mapped on entity with name: 'MltekstEntity'</summary>
		MltekstEntity = 7,
		/// <summary>Member of EntityType, mapped on entity with name: 'RnBsettingEntity'</summary>
		RnBsettingEntity = 8,
		/// <summary>Member of EntityType, mapped on entity with name: 'SettingAlgemeenEntity'</summary>
		SettingAlgemeenEntity = 9,
		/// <summary>Member of EntityType, mapped on entity with name: 'SettingFaseringEntity'</summary>
		SettingFaseringEntity = 10,
		/// <summary>Member of EntityType, mapped on entity with name: 'SettingFinancieelEntity'</summary>
		SettingFinancieelEntity = 11,
	}
}
