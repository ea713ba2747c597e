using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.HelperClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory class for EntityField objects.</summary>
	public class EntityFieldFactory
	{
		/// <summary>private ctor of class</summary>
		private EntityFieldFactory()
		{
		}

		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(AlgInvoerItemFieldIndex fieldIndex)
		{
			// The entity name string has to match the name registered with the field info
			// provider, and fieldIndex is the field's position within that entity.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("AlgInvoerItemEntity", (int)fieldIndex);
			// The persistence info is looked up with the containing object and field names from
			// fieldInfo, so the two always describe the same field.
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(AlgParticipantFieldIndex fieldIndex)
		{
			// The string literal and the enum type together pick the field; if an entity is
			// renamed, this string has to change with it.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("AlgParticipantEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(FaseFieldIndex fieldIndex)
		{
			// The index is passed as an int, so the order of FaseFieldIndex must match the field
			// order the provider has stored.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("FaseEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(InflatieFieldIndex fieldIndex)
		{
			// Every call builds a new EntityField, so changes to one returned field never affect
			// another.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("InflatieEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(KostenGroepFieldIndex fieldIndex)
		{
			// If the name or index is not known to the provider, the provider decides the result;
			// this method does no check of its own.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("KostenGroepEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(KostenPeriodeFieldIndex fieldIndex)
		{
			// The name and index pass straight through to the field info provider, which decides
			// what an unmatched pair returns.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("KostenPeriodeEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(KostenPostFieldIndex fieldIndex)
		{
			// Two singletons are used because field info and persistence info are kept in separate
			// providers and both are needed for a field.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("KostenPostEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(MltekstFieldIndex fieldIndex)
		{
			// The literal is "MltekstEntity", which matches the entity class name and not the file
			// name spelling.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("MltekstEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(RnBsettingFieldIndex fieldIndex)
		{
			// The literal must match the provider's registered entity name letter for letter,
			// including the lowercase letters in RnBsetting.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("RnBsettingEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(SettingAlgemeenFieldIndex fieldIndex)
		{
			// Built the same way as the other overloads, so it shares their rule that the name and
			// index must match what the provider holds.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("SettingAlgemeenEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(SettingFaseringFieldIndex fieldIndex)
		{
			// The lookup is by position, so reordering SettingFaseringFieldIndex changes which
			// field is returned.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("SettingFaseringEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the field specified with the parameters</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <returns>ready to use IEntityField implementation</returns>
		public static IEntityField Create(SettingFinancieelFieldIndex fieldIndex)
		{
			// Each call allocates a new field object, so any alias or expression set on one
			// returned field stays with that field only.
			IFieldInfo fieldInfo = FieldInfoProviderSingleton.GetInstance().GetFieldInfo("SettingFinancieelEntity", (int)fieldIndex);
			return new EntityField(fieldInfo, PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(fieldInfo.ContainingObjectName, fieldInfo.Name));
		}
		/// <summary>Creates a new IEntityField object which represents the entityfield with the entityname specified in objectName and the fieldname specified in fieldname</summary>
		/// <param name="objectName">Name of the object.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>ready to use IEntityField object</returns>
		public static IEntityField Create(string objectName, string fieldName)
		{
			// Both lookups use the caller's names directly, so the names must match the registered
			// entity and field names exactly.
			return new EntityField(FieldInfoProviderSingleton.GetInstance().GetFieldInfo(objectName, fieldName), PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(objectName, fieldName));
		}
	}
}
