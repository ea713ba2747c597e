/*
 * Builds, once per process, the column metadata of twelve entity types for the LLBLGen runtime,
 * and maps CLR types to default values. The first call to FieldInfoProviderSingleton.GetInstance
 * triggers type initialization, which constructs FieldInfoProviderCore. Its constructor runs Init,
 * which calls InitClass, registers the fields of each entity in a fixed sequence, and then builds
 * the element field structures with the inheritance provider singleton. Later calls return that
 * same provider object. TypeDefaultValue does not depend on the provider: it returns a boxed
 * zero-like value for a CLR type, or null when the type is not one it handles.
 */
namespace Renneno.RnB.OrmRaming.HelperClasses
{
	using System;

	using SD.LLBLGen.Pro.ORMSupportClasses;
	using Renneno.RnB.OrmRaming.FactoryClasses;

	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	#region Class FieldInfoProviderSingleton
	
	/// <summary>Singleton implementation of the FieldInfoProviderCore class. This class is implemented as a fully static class wrapper around an internal instance of 
	/// FieldInfoProviderCore. This way the FieldInfoProviderCore class can be inherited, which isn't possible with a static class.</summary>
	internal sealed class FieldInfoProviderSingleton
	{
		/// <summary>Private CTor, not accessible</summary>
		private FieldInfoProviderSingleton()
		{
		}

		/// <summary>Static CTor</summary>
		static FieldInfoProviderSingleton()
		{ }	// Explicit static constructor to tell C# compiler not to mark type as beforefieldinit


		/// <summary>private singleton core provider instance</summary>
		private static readonly SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider _providerInstance = new FieldInfoProviderCore();

		/// <summary>
		/// Gets the singleton instance of the FieldInfoProviderCore
		/// </summary>
		/// <returns>Instance of the FieldInfoProviderCore.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider GetInstance()
		{
			// The field is assigned during type initialization, so every caller receives the same
			// provider instance and the registration in Init runs only once.
			return _providerInstance;
		}
	}
		
	#endregion
	
	#region Class FieldInfoProviderCore
	/// <summary>FieldInfoProvider singleton implementation, which provides the info for the fields of the entities.</summary>
	internal class FieldInfoProviderCore : FieldInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal FieldInfoProviderCore()
		{
			// Init runs inside the constructor, so the provider is fully populated before the
			// static field is assigned and handed out by GetInstance.
			Init();
		}
		
		/// <summary>Method which initializes all the data used by this provider</summary>
		private void Init()
		{
			// The 12 passed here equals the number of entity Init calls that follow, and InitClass
			// runs before any AddElementFieldInfo call.
			this.InitClass(12);
			// Each Init method below registers one entity's fields in a fixed argument order:
			// entity name, field name, CLR type, four flags, the value of that entity's FieldIndex
			// enum member, then three size numbers. In the calls, the first flag is set only on
			// each entity's own id field, and the second on some Guid fields named after another
			// entity's id. The third flag is false everywhere. The fourth flag is set on every
			// Nullable value type and on some string fields.
			InitAlgInvoerItemEntityInfos();
			InitAlgParticipantEntityInfos();
			InitFaseEntityInfos();
			InitInflatieEntityInfos();
			InitKostenGroepEntityInfos();
			InitKostenPeriodeEntityInfos();
			InitKostenPostEntityInfos();
			InitMltekstEntityInfos();
			InitRnBsettingEntityInfos();
			InitSettingAlgemeenEntityInfos();
			InitSettingFaseringEntityInfos();
			InitSettingFinancieelEntityInfos();

			// This runs last, after every entity's fields are registered. It also pulls in
			// InheritanceInfoProviderSingleton, whose first use constructs
			// InheritanceInfoProviderCore and runs its BuildHierarchyInfoStore.
			this.ConstructElementFieldStructures(InheritanceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Inits AlgInvoerItemEntity's FieldInfo objects</summary>
		private void InitAlgInvoerItemEntityInfos()
		{
			// The (int) cast passes the enum member's value, so the number given for a field
			// changes if AlgInvoerItemFieldIndex is reordered. Guid fields carry 0 in all three
			// trailing size slots.
			AddElementFieldInfo("AlgInvoerItemEntity", "AlgInvoerItemId", typeof(System.Guid), true, false, false, false,  (int)AlgInvoerItemFieldIndex.AlgInvoerItemId, 0, 0, 0);
			AddElementFieldInfo("AlgInvoerItemEntity", "SettingAlgemeenId", typeof(System.Guid), false, true, false, false,  (int)AlgInvoerItemFieldIndex.SettingAlgemeenId, 0, 0, 0);
			// String fields carry a maximum length in the first size slot, here 100, with the
			// other two slots left at 0.
			AddElementFieldInfo("AlgInvoerItemEntity", "Sleutel", typeof(System.String), false, false, false, false,  (int)AlgInvoerItemFieldIndex.Sleutel, 100, 0, 0);
			AddElementFieldInfo("AlgInvoerItemEntity", "Waarde", typeof(System.String), false, false, false, false,  (int)AlgInvoerItemFieldIndex.Waarde, 1073741823, 0, 0);
		}

		/// <summary>Inits AlgParticipantEntity's FieldInfo objects</summary>
		private void InitAlgParticipantEntityInfos()
		{
			AddElementFieldInfo("AlgParticipantEntity", "AlgParticipantId", typeof(System.Guid), true, false, false, false,  (int)AlgParticipantFieldIndex.AlgParticipantId, 0, 0, 0);
			AddElementFieldInfo("AlgParticipantEntity", "SettingAlgemeenId", typeof(System.Guid), false, true, false, false,  (int)AlgParticipantFieldIndex.SettingAlgemeenId, 0, 0, 0);
			AddElementFieldInfo("AlgParticipantEntity", "Rol", typeof(System.String), false, false, false, false,  (int)AlgParticipantFieldIndex.Rol, 100, 0, 0);
			AddElementFieldInfo("AlgParticipantEntity", "Naam", typeof(System.String), false, false, false, false,  (int)AlgParticipantFieldIndex.Naam, 100, 0, 0);
			// Cp through Dossiernr differ from Rol and Naam above only by the fourth flag and by
			// their lengths.
			AddElementFieldInfo("AlgParticipantEntity", "Cp", typeof(System.String), false, false, false, true,  (int)AlgParticipantFieldIndex.Cp, 100, 0, 0);
			AddElementFieldInfo("AlgParticipantEntity", "Tel", typeof(System.String), false, false, false, true,  (int)AlgParticipantFieldIndex.Tel, 30, 0, 0);
			AddElementFieldInfo("AlgParticipantEntity", "Email", typeof(System.String), false, false, false, true,  (int)AlgParticipantFieldIndex.Email, 150, 0, 0);
			AddElementFieldInfo("AlgParticipantEntity", "Adres", typeof(System.String), false, false, false, true,  (int)AlgParticipantFieldIndex.Adres, 1073741823, 0, 0);
			AddElementFieldInfo("AlgParticipantEntity", "Referentiecode", typeof(System.String), false, false, false, true,  (int)AlgParticipantFieldIndex.Referentiecode, 1073741823, 0, 0);
			AddElementFieldInfo("AlgParticipantEntity", "Dossiernr", typeof(System.String), false, false, false, true,  (int)AlgParticipantFieldIndex.Dossiernr, 1073741823, 0, 0);
		}

		/// <summary>Inits FaseEntity's FieldInfo objects</summary>
		private void InitFaseEntityInfos()
		{
			AddElementFieldInfo("FaseEntity", "FaseId", typeof(System.Guid), true, false, false, false,  (int)FaseFieldIndex.FaseId, 0, 0, 0);
			AddElementFieldInfo("FaseEntity", "SettingFaseringId", typeof(System.Guid), false, true, false, false,  (int)FaseFieldIndex.SettingFaseringId, 0, 0, 0);
			// Int32 fields carry 10 in the last slot and 0 in the other two. Every Int32 and
			// Nullable<Int32> field in this file follows that pattern.
			AddElementFieldInfo("FaseEntity", "Duur", typeof(System.Int32), false, false, false, false,  (int)FaseFieldIndex.Duur, 0, 0, 10);
			AddElementFieldInfo("FaseEntity", "SortNr", typeof(System.Int32), false, false, false, false,  (int)FaseFieldIndex.SortNr, 0, 0, 10);
		}

		/// <summary>Inits InflatieEntity's FieldInfo objects</summary>
		private void InitInflatieEntityInfos()
		{
			AddElementFieldInfo("InflatieEntity", "InflatieId", typeof(System.Guid), true, false, false, false,  (int)InflatieFieldIndex.InflatieId, 0, 0, 0);
			AddElementFieldInfo("InflatieEntity", "SettingFinancieelId", typeof(System.Guid), false, true, false, false,  (int)InflatieFieldIndex.SettingFinancieelId, 0, 0, 0);
			AddElementFieldInfo("InflatieEntity", "KalJaarVanaf", typeof(System.Int32), false, false, false, false,  (int)InflatieFieldIndex.KalJaarVanaf, 0, 0, 10);
			// Single fields carry 24 in the last slot, as do BedragAantal, Samenloop and Rente.
			AddElementFieldInfo("InflatieEntity", "InflatiePerc", typeof(System.Single), false, false, false, false,  (int)InflatieFieldIndex.InflatiePerc, 0, 0, 24);
		}

		/// <summary>Inits KostenGroepEntity's FieldInfo objects</summary>
		private void InitKostenGroepEntityInfos()
		{
			AddElementFieldInfo("KostenGroepEntity", "KostenGroepId", typeof(System.Guid), true, false, false, false,  (int)KostenGroepFieldIndex.KostenGroepId, 0, 0, 0);
			AddElementFieldInfo("KostenGroepEntity", "KostenGroepType", typeof(System.Int32), false, false, false, false,  (int)KostenGroepFieldIndex.KostenGroepType, 0, 0, 10);
			// This Nullable<Guid> sets both the second and the fourth flag, like FaseId in
			// KostenPeriodeEntity.
			AddElementFieldInfo("KostenGroepEntity", "KostenGroepParentId", typeof(Nullable<System.Guid>), false, true, false, true,  (int)KostenGroepFieldIndex.KostenGroepParentId, 0, 0, 0);
			AddElementFieldInfo("KostenGroepEntity", "SortNr", typeof(System.Int32), false, false, false, false,  (int)KostenGroepFieldIndex.SortNr, 0, 0, 10);
			// Saved is a non-nullable DateTime with the fourth flag off. Geopend on the next line
			// is Nullable<DateTime> with it on, which keeps the declared type and that flag in
			// step.
			AddElementFieldInfo("KostenGroepEntity", "Saved", typeof(System.DateTime), false, false, false, false,  (int)KostenGroepFieldIndex.Saved, 0, 0, 0);
			AddElementFieldInfo("KostenGroepEntity", "Geopend", typeof(Nullable<System.DateTime>), false, false, false, true,  (int)KostenGroepFieldIndex.Geopend, 0, 0, 0);
			AddElementFieldInfo("KostenGroepEntity", "PasswordHash", typeof(System.String), false, false, false, true,  (int)KostenGroepFieldIndex.PasswordHash, 50, 0, 0);
			AddElementFieldInfo("KostenGroepEntity", "Talen", typeof(System.String), false, false, false, false,  (int)KostenGroepFieldIndex.Talen, 50, 0, 0);
		}

		/// <summary>Inits KostenPeriodeEntity's FieldInfo objects</summary>
		private void InitKostenPeriodeEntityInfos()
		{
			AddElementFieldInfo("KostenPeriodeEntity", "KostenPeriodeId", typeof(System.Guid), true, false, false, false,  (int)KostenPeriodeFieldIndex.KostenPeriodeId, 0, 0, 0);
			AddElementFieldInfo("KostenPeriodeEntity", "KostenPostId", typeof(System.Guid), false, true, false, false,  (int)KostenPeriodeFieldIndex.KostenPostId, 0, 0, 0);
			AddElementFieldInfo("KostenPeriodeEntity", "FaseId", typeof(Nullable<System.Guid>), false, true, false, true,  (int)KostenPeriodeFieldIndex.FaseId, 0, 0, 0);
			AddElementFieldInfo("KostenPeriodeEntity", "StartjaarType", typeof(System.Int32), false, false, false, false,  (int)KostenPeriodeFieldIndex.StartjaarType, 0, 0, 10);
			AddElementFieldInfo("KostenPeriodeEntity", "Startjaar", typeof(Nullable<System.Int32>), false, false, false, true,  (int)KostenPeriodeFieldIndex.Startjaar, 0, 0, 10);
			AddElementFieldInfo("KostenPeriodeEntity", "EindJaarType", typeof(System.Int32), false, false, false, false,  (int)KostenPeriodeFieldIndex.EindJaarType, 0, 0, 10);
			AddElementFieldInfo("KostenPeriodeEntity", "Eindjaar", typeof(Nullable<System.Int32>), false, false, false, true,  (int)KostenPeriodeFieldIndex.Eindjaar, 0, 0, 10);
			AddElementFieldInfo("KostenPeriodeEntity", "FreqType", typeof(System.Int32), false, false, false, false,  (int)KostenPeriodeFieldIndex.FreqType, 0, 0, 10);
			AddElementFieldInfo("KostenPeriodeEntity", "FreqValue", typeof(Nullable<System.Int32>), false, false, false, true,  (int)KostenPeriodeFieldIndex.FreqValue, 0, 0, 10);
			AddElementFieldInfo("KostenPeriodeEntity", "BedragType", typeof(System.Int32), false, false, false, false,  (int)KostenPeriodeFieldIndex.BedragType, 0, 0, 10);
			// Decimal fields carry 0, 4, 19 in the trailing slots. BedragEuro, NcwcalcResult and
			// Ncwinvoer all use these values.
			AddElementFieldInfo("KostenPeriodeEntity", "BedragEuro", typeof(Nullable<System.Decimal>), false, false, false, true,  (int)KostenPeriodeFieldIndex.BedragEuro, 0, 4, 19);
			AddElementFieldInfo("KostenPeriodeEntity", "BedragAantal", typeof(Nullable<System.Single>), false, false, false, true,  (int)KostenPeriodeFieldIndex.BedragAantal, 0, 0, 24);
			AddElementFieldInfo("KostenPeriodeEntity", "NcwcalcResult", typeof(System.Decimal), false, false, false, false,  (int)KostenPeriodeFieldIndex.NcwcalcResult, 0, 4, 19);
			AddElementFieldInfo("KostenPeriodeEntity", "AggregatieFormule", typeof(System.String), false, false, false, true,  (int)KostenPeriodeFieldIndex.AggregatieFormule, 1073741823, 0, 0);
			AddElementFieldInfo("KostenPeriodeEntity", "Saved", typeof(System.DateTime), false, false, false, false,  (int)KostenPeriodeFieldIndex.Saved, 0, 0, 0);
			// KentalId is a Nullable<Guid> without the second flag, unlike FaseId above, although
			// both are Guid-typed ids.
			AddElementFieldInfo("KostenPeriodeEntity", "KentalId", typeof(Nullable<System.Guid>), false, false, false, true,  (int)KostenPeriodeFieldIndex.KentalId, 0, 0, 0);
			AddElementFieldInfo("KostenPeriodeEntity", "KentalInfo", typeof(System.String), false, false, false, true,  (int)KostenPeriodeFieldIndex.KentalInfo, 1073741823, 0, 0);
			AddElementFieldInfo("KostenPeriodeEntity", "KentalApplied", typeof(Nullable<System.DateTime>), false, false, false, true,  (int)KostenPeriodeFieldIndex.KentalApplied, 0, 0, 0);
			// NcwcalcResultType is registered last here, after KentalApplied; the position each
			// field takes comes from the FieldIndex value passed, whatever the order of these
			// calls.
			AddElementFieldInfo("KostenPeriodeEntity", "NcwcalcResultType", typeof(System.Int32), false, false, false, false,  (int)KostenPeriodeFieldIndex.NcwcalcResultType, 0, 0, 10);
		}

		/// <summary>Inits KostenPostEntity's FieldInfo objects</summary>
		private void InitKostenPostEntityInfos()
		{
			AddElementFieldInfo("KostenPostEntity", "KostenPostId", typeof(System.Guid), true, false, false, false,  (int)KostenPostFieldIndex.KostenPostId, 0, 0, 0);
			AddElementFieldInfo("KostenPostEntity", "KostenGroepId", typeof(System.Guid), false, true, false, false,  (int)KostenPostFieldIndex.KostenGroepId, 0, 0, 0);
			// Boolean fields carry 0 in all three size slots, the same as Guid and DateTime
			// fields.
			AddElementFieldInfo("KostenPostEntity", "IsGefaseerd", typeof(System.Boolean), false, false, false, false,  (int)KostenPostFieldIndex.IsGefaseerd, 0, 0, 0);
			AddElementFieldInfo("KostenPostEntity", "SortNr", typeof(System.Int32), false, false, false, false,  (int)KostenPostFieldIndex.SortNr, 0, 0, 10);
			AddElementFieldInfo("KostenPostEntity", "KostenpostType", typeof(System.Int32), false, false, false, false,  (int)KostenPostFieldIndex.KostenpostType, 0, 0, 10);
			AddElementFieldInfo("KostenPostEntity", "Ncwinvoer", typeof(Nullable<System.Decimal>), false, false, false, true,  (int)KostenPostFieldIndex.Ncwinvoer, 0, 4, 19);
			AddElementFieldInfo("KostenPostEntity", "Samenloop", typeof(System.Single), false, false, false, false,  (int)KostenPostFieldIndex.Samenloop, 0, 0, 24);
			AddElementFieldInfo("KostenPostEntity", "Saved", typeof(System.DateTime), false, false, false, false,  (int)KostenPostFieldIndex.Saved, 0, 0, 0);
		}

		/// <summary>Inits MltekstEntity's FieldInfo objects</summary>
		private void InitMltekstEntityInfos()
		{
			AddElementFieldInfo("MltekstEntity", "Id", typeof(System.Guid), true, false, false, false,  (int)MltekstFieldIndex.Id, 0, 0, 0);
			// Byte fields carry 3 in the last slot, and TaalId, EntiteitTypeId and VeldId all use
			// it. None of the fields in MltekstEntity other than Id sets the first or second flag.
			AddElementFieldInfo("MltekstEntity", "TaalId", typeof(System.Byte), false, false, false, false,  (int)MltekstFieldIndex.TaalId, 0, 0, 3);
			AddElementFieldInfo("MltekstEntity", "EntiteitTypeId", typeof(System.Byte), false, false, false, false,  (int)MltekstFieldIndex.EntiteitTypeId, 0, 0, 3);
			AddElementFieldInfo("MltekstEntity", "EntiteitId", typeof(System.Guid), false, false, false, false,  (int)MltekstFieldIndex.EntiteitId, 0, 0, 0);
			AddElementFieldInfo("MltekstEntity", "VeldId", typeof(System.Byte), false, false, false, false,  (int)MltekstFieldIndex.VeldId, 0, 0, 3);
			AddElementFieldInfo("MltekstEntity", "Tekst", typeof(System.String), false, false, false, true,  (int)MltekstFieldIndex.Tekst, 1073741823, 0, 0);
		}

		/// <summary>Inits RnBsettingEntity's FieldInfo objects</summary>
		private void InitRnBsettingEntityInfos()
		{
			// RnBsettingEntity is the only entity here whose first-flag field is a string rather
			// than a Guid, with length 50.
			AddElementFieldInfo("RnBsettingEntity", "RnBkey", typeof(System.String), true, false, false, false,  (int)RnBsettingFieldIndex.RnBkey, 50, 0, 0);
			AddElementFieldInfo("RnBsettingEntity", "RnBvalue", typeof(System.String), false, false, false, false,  (int)RnBsettingFieldIndex.RnBvalue, 50, 0, 0);
		}

		/// <summary>Inits SettingAlgemeenEntity's FieldInfo objects</summary>
		private void InitSettingAlgemeenEntityInfos()
		{
			AddElementFieldInfo("SettingAlgemeenEntity", "SettingAlgemeenId", typeof(System.Guid), true, false, false, false,  (int)SettingAlgemeenFieldIndex.SettingAlgemeenId, 0, 0, 0);
			// SettingAlgemeenEntity, SettingFaseringEntity and SettingFinancieelEntity each
			// register a KostenGroepId with the second flag set.
			AddElementFieldInfo("SettingAlgemeenEntity", "KostenGroepId", typeof(System.Guid), false, true, false, false,  (int)SettingAlgemeenFieldIndex.KostenGroepId, 0, 0, 0);
			AddElementFieldInfo("SettingAlgemeenEntity", "LocatieNaam", typeof(System.String), false, false, false, true,  (int)SettingAlgemeenFieldIndex.LocatieNaam, 250, 0, 0);
			AddElementFieldInfo("SettingAlgemeenEntity", "GlobisCode", typeof(System.String), false, false, false, true,  (int)SettingAlgemeenFieldIndex.GlobisCode, 100, 0, 0);
		}

		/// <summary>Inits SettingFaseringEntity's FieldInfo objects</summary>
		private void InitSettingFaseringEntityInfos()
		{
			AddElementFieldInfo("SettingFaseringEntity", "SettingFaseringId", typeof(System.Guid), true, false, false, false,  (int)SettingFaseringFieldIndex.SettingFaseringId, 0, 0, 0);
			AddElementFieldInfo("SettingFaseringEntity", "KostenGroepId", typeof(System.Guid), false, true, false, false,  (int)SettingFaseringFieldIndex.KostenGroepId, 0, 0, 0);
			AddElementFieldInfo("SettingFaseringEntity", "FaseringOptie", typeof(System.Int32), false, false, false, false,  (int)SettingFaseringFieldIndex.FaseringOptie, 0, 0, 10);
		}

		/// <summary>Inits SettingFinancieelEntity's FieldInfo objects</summary>
		private void InitSettingFinancieelEntityInfos()
		{
			AddElementFieldInfo("SettingFinancieelEntity", "SettingFinancieelId", typeof(System.Guid), true, false, false, false,  (int)SettingFinancieelFieldIndex.SettingFinancieelId, 0, 0, 0);
			AddElementFieldInfo("SettingFinancieelEntity", "Rente", typeof(System.Single), false, false, false, false,  (int)SettingFinancieelFieldIndex.Rente, 0, 0, 24);
			AddElementFieldInfo("SettingFinancieelEntity", "AanvangsjaarNcwcalc", typeof(System.Int32), false, false, false, false,  (int)SettingFinancieelFieldIndex.AanvangsjaarNcwcalc, 0, 0, 10);
			// Here the flagged KostenGroepId is registered after two value fields, so call order
			// does not follow the id-first pattern of the other entities.
			AddElementFieldInfo("SettingFinancieelEntity", "KostenGroepId", typeof(System.Guid), false, true, false, false,  (int)SettingFinancieelFieldIndex.KostenGroepId, 0, 0, 0);
			AddElementFieldInfo("SettingFinancieelEntity", "JaarPrijspeil", typeof(System.Int32), false, false, false, false,  (int)SettingFinancieelFieldIndex.JaarPrijspeil, 0, 0, 10);
		}
	}
	
	#endregion

	/// <summary>Default value provider implementation.</summary>
	[Serializable()]
	public class TypeDefaultValue : ITypeDefaultValue
	{
		/// <summary>
		/// The class holds no state, so any instance behaves the same as calling the static
		/// GetDefaultValue directly.
		/// </summary>
		public TypeDefaultValue()
		{
		}

		/// <summary>
		/// Retrieves the default value for the type specified
		/// </summary>
		/// <param name="defaultValueType">Type of which to provide the default value.</param>
		/// <returns>The default value</returns>
		/// <remarks>Calls the static method GetDefaultValue()</remarks>
		public object DefaultValue(System.Type defaultValueType)
		{
			// Delegates to the static method, so the interface path and direct static callers
			// share one mapping.
			return GetDefaultValue( defaultValueType);
		}
		
		/// <summary>
		/// Retrieves the default value for the type specified
		/// </summary>
		/// <param name="defaultValueType">Type of which to provide the default value.</param>
		/// <returns>The default value</returns>
		/// <remarks>See code.</remarks>
		public static object GetDefaultValue(System.Type defaultValueType)
		{
			// Stays null for any type code without a case below, such as Char, SByte or the
			// unsigned integers. It also stays null for a null type, for which Type.GetTypeCode
			// returns TypeCode.Empty.
			object toReturn = null;
			// Enum types report the code of their underlying integral type, so an Int32-based enum
			// gets a boxed int 0 rather than an enum value. Nullable<T> types report
			// TypeCode.Object.
			switch(System.Type.GetTypeCode(defaultValueType))
			{
				case TypeCode.String:
					// Strings get an empty string rather than null.
					toReturn = string.Empty;
					break;
				case TypeCode.Boolean:
					toReturn = false;
					break;
				case TypeCode.Byte:
					toReturn = (System.Byte)0;
					break;
				case TypeCode.DateTime:
					// DateTime gets DateTime.MinValue, because a DateTime cannot be null.
					toReturn = DateTime.MinValue;
					break;
				case TypeCode.Decimal:
					// Each literal is cast so the boxed object has exactly the requested type. A
					// boxed plain 0 would be an Int32, and unboxing it as decimal would throw.
					toReturn = (decimal)0.0;
					break;
				case TypeCode.Double:
					toReturn = (double)0.0;
					break;
				case TypeCode.Int16:
					toReturn = (System.Int16)0;
					break;
				case TypeCode.Int32:
					toReturn = (System.Int32)0;
					break;
				case TypeCode.Int64:
					toReturn = (System.Int64)0;
					break;
				case TypeCode.Object:
					// Only Guid and byte[] are recognized, by full name. For Nullable<Guid> or
					// Nullable<int> the full name is that of System.Nullable`1, so no case matches
					// and null is returned, as for any other object type.
					switch(defaultValueType.UnderlyingSystemType.FullName) 
					{
						case "System.Guid":
							// Guid.Empty is the all-zero Guid, the value default(Guid) gives.
							toReturn = System.Guid.Empty;
							break;
						case "System.Byte[]":
							// A new empty array is created on every call, so callers never share
							// or alter one common instance.
							toReturn = new byte[]{};
							break;
					}
					break;
				case TypeCode.Single:
					// The cast keeps the boxed value a Single. Without it the 0.0 literal would
					// box as a Double.
					toReturn = (System.Single)0.0;
					break;
			}
			// The result is a boxed value or a new array, so callers must cast it to the requested
			// type. A null result means no default is defined for that type.
			return toReturn;
		}
	}
}
