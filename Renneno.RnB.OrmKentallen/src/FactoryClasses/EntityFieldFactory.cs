namespace Renneno.RnB.OrmKentallen.FactoryClasses
{
	/// <summary>Class which is used to create entity field objects</summary>
	public class EntityFieldFactory
	{ 
		/// <summary>
		/// Private constructor: only the static Create overloads are meant for use.
		/// </summary>
		private EntityFieldFactory()
		{}

		/// <summary>Creates a new entity field for the fieldname passed in from the KentalEntity entity</summary>
		/// <param name="fieldIndex">Index of the field to create. Specify on the form KentalFieldIndex.FieldIndex</param>
		/// <returns>the requested EntityField</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(Renneno.RnB.OrmKentallen.KentalFieldIndex fieldIndex)
		{
			// The entity name string must equal the one registered in the field info provider; the
			// enum index selects a field within it.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo toReturn = (SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo)Renneno.RnB.OrmKentallen.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("KentalEntity", (int)fieldIndex);
			// Persistence info is looked up by the field info's own object and field name, so both
			// providers must use the same names.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(toReturn, ((Renneno.RnB.OrmKentallen.HelperClasses.PersistenceInfoProviderCore)(Renneno.RnB.OrmKentallen.HelperClasses.PersistenceInfoProviderSingleton.GetInstance())).GetFieldPersistenceInfo(toReturn.ContainingObjectName, toReturn.Name));
		}

		/// <summary>Creates a new entity field for the fieldname passed in from the KentalGroepEntity entity</summary>
		/// <param name="fieldIndex">Index of the field to create. Specify on the form KentalGroepFieldIndex.FieldIndex</param>
		/// <returns>the requested EntityField</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(Renneno.RnB.OrmKentallen.KentalGroepFieldIndex fieldIndex)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo toReturn = (SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo)Renneno.RnB.OrmKentallen.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("KentalGroepEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(toReturn, ((Renneno.RnB.OrmKentallen.HelperClasses.PersistenceInfoProviderCore)(Renneno.RnB.OrmKentallen.HelperClasses.PersistenceInfoProviderSingleton.GetInstance())).GetFieldPersistenceInfo(toReturn.ContainingObjectName, toReturn.Name));
		}

		/// <summary>Creates a new entity field for the fieldname passed in from the RnBsettingEntity entity</summary>
		/// <param name="fieldIndex">Index of the field to create. Specify on the form RnBsettingFieldIndex.FieldIndex</param>
		/// <returns>the requested EntityField</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(Renneno.RnB.OrmKentallen.RnBsettingFieldIndex fieldIndex)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo toReturn = (SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfo)Renneno.RnB.OrmKentallen.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo("RnBsettingEntity", (int)fieldIndex);
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(toReturn, ((Renneno.RnB.OrmKentallen.HelperClasses.PersistenceInfoProviderCore)(Renneno.RnB.OrmKentallen.HelperClasses.PersistenceInfoProviderSingleton.GetInstance())).GetFieldPersistenceInfo(toReturn.ContainingObjectName, toReturn.Name));
		}


		/// <summary>Creates a new entity field by using the specified fieldname and the object name (table name or view name) to which this field belongs.</summary>
		/// <param name="objectName">Name of the entity this field belongs to</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>the requested entity field</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField Create(string objectName, string fieldName)
		{
				// Looks up both providers with the raw names given; no enum check applies here, so
				// the names must match registered entity and field names.
				return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField(Renneno.RnB.OrmKentallen.HelperClasses.FieldInfoProviderSingleton.GetInstance().GetFieldInfo(objectName, fieldName), Renneno.RnB.OrmKentallen.HelperClasses.PersistenceInfoProviderSingleton.GetInstance().GetFieldPersistenceInfo(objectName, fieldName));
		}
	}
}
