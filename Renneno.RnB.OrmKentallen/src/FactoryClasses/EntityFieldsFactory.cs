namespace Renneno.RnB.OrmKentallen.FactoryClasses
{
	/// <summary>Factory class for IEntityFields objects</summary>
	public class EntityFieldsFactory
	{
		/// <summary>
		/// Private constructor: only static members are used.
		/// </summary>
		private EntityFieldsFactory()
		{}
	
		/// <summary>Creates a new, empty IEntityFields object using an EntityFields class</summary>
		/// <param name="relatedEntityType">Related entity type</param>
		/// <returns>
		/// A new IEntityFields implementation with all fields set to empty, using the type of entity fields to create as
		/// defined with the EntityType parameter. Unknown entitytypes create an IEntityFields instance with zero fields.
		/// </returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateEntityFieldsObject(Renneno.RnB.OrmKentallen.EntityType relatedEntityType)
		{
			// Stays null for an unknown entity type, despite the summary promising zero fields.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fieldsToReturn = null;
			SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider inheritanceInfo = Renneno.RnB.OrmKentallen.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider fieldInfoProvider = Renneno.RnB.OrmKentallen.HelperClasses.FieldInfoProviderSingleton.GetInstance();
			SD.LLBLGen.Pro.ORMSupportClasses.IPersistenceInfoProvider persistenceInfoProvider = Renneno.RnB.OrmKentallen.HelperClasses.PersistenceInfoProviderSingleton.GetInstance();
			// Each case passes the entity name string that the providers were registered with.
			switch(relatedEntityType)
			{
				case Renneno.RnB.OrmKentallen.EntityType.KentalEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "KentalEntity");
					break;
				case Renneno.RnB.OrmKentallen.EntityType.KentalGroepEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "KentalGroepEntity");
					break;
				case Renneno.RnB.OrmKentallen.EntityType.RnBsettingEntity:
					fieldsToReturn = fieldInfoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "RnBsettingEntity");
					break;
				default:
					// unknown entitytype, no fields to return
					break;
			}
			return fieldsToReturn;
		}

		
		/// <summary>Creates an empty array of IEntityFields implementations</summary>
		/// <param name="entityName">Name of the entity.</param>
		/// <returns>array with IEntityFields objects</returns>
		internal static SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore[] CreateFields(string entityName)
		{
			// Unlike the method above, this takes any entity name and leaves validation to the
			// provider.
			SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider fieldInfoProvider = Renneno.RnB.OrmKentallen.HelperClasses.FieldInfoProviderSingleton.GetInstance();
			SD.LLBLGen.Pro.ORMSupportClasses.IPersistenceInfoProvider persistenceInfoProvider = Renneno.RnB.OrmKentallen.HelperClasses.PersistenceInfoProviderSingleton.GetInstance();
			return fieldInfoProvider.GetEntityFieldsArray(entityName, persistenceInfoProvider);
		}
	}
}
