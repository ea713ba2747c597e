using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory for EntityFields objects.</summary>
	public class EntityFieldsFactory
	{
		/// <summary>private ctor of class</summary>
		private EntityFieldsFactory()
		{
		}

		/// <summary>Creates a new IEntityFields instance of the type specified with the parameter</summary>
		/// <param name="relatedEntityType">Entity Type of which an IEntityFields object has to be created</param>
		/// <returns>A ready to use IEntityFields implementation for the Entity of Type Entity Type</returns>
		public static IEntityFields CreateEntityFieldsObject(EntityType relatedEntityType)
		{
			IEntityFields toReturn = null;
			// All three singletons are fetched up front even for a type that matches no case
			// below, which then just gets null.
			IInheritanceInfoProvider inheritanceInfo = Renneno.RnB.OrmRaming.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
			IFieldInfoProvider infoProvider = Renneno.RnB.OrmRaming.HelperClasses.FieldInfoProviderSingleton.GetInstance();
			IPersistenceInfoProvider persistenceInfoProvider = Renneno.RnB.OrmRaming.HelperClasses.PersistenceInfoProviderSingleton.GetInstance();
			// The string in each case must match the provider's registered entity name; a mismatch
			// is not caught here.
			switch(relatedEntityType)
			{
				case EntityType.AlgInvoerItemEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "AlgInvoerItemEntity");
					break;
				case EntityType.AlgParticipantEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "AlgParticipantEntity");
					break;
				case EntityType.FaseEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "FaseEntity");
					break;
				case EntityType.InflatieEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "InflatieEntity");
					break;
				case EntityType.KostenGroepEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "KostenGroepEntity");
					break;
				case EntityType.KostenPeriodeEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "KostenPeriodeEntity");
					break;
				case EntityType.KostenPostEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "KostenPostEntity");
					break;
				case EntityType.MltekstEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "MltekstEntity");
					break;
				case EntityType.RnBsettingEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "RnBsettingEntity");
					break;
				case EntityType.SettingAlgemeenEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "SettingAlgemeenEntity");
					break;
				case EntityType.SettingFaseringEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "SettingFaseringEntity");
					break;
				case EntityType.SettingFinancieelEntity:
					toReturn = infoProvider.GetEntityFields(inheritanceInfo, persistenceInfoProvider, "SettingFinancieelEntity");
					break;
				// An unmapped type falls through and null is returned, so callers need to check
				// the result.
				default:
					break;
			}
			return toReturn;
		}
		
		/// <summary>Internal helper function to create the IEntityField array for the IEntityFields constructor of this factory </summary>
		internal static IEntityFieldCore[] CreateFields(string entityName)
		{
			// get the infoprovider singletons so we can obtain the entity fields with their persistence info 
			IFieldInfoProvider infoProvider = Renneno.RnB.OrmRaming.HelperClasses.FieldInfoProviderSingleton.GetInstance();
			// The persistence provider is passed in so each field comes back with its mapping to
			// the database already attached.
			IPersistenceInfoProvider persistenceInfoProvider = Renneno.RnB.OrmRaming.HelperClasses.PersistenceInfoProviderSingleton.GetInstance();
			// now ask the infoprovider for its fields and return it 
			return infoProvider.GetEntityFieldsArray(entityName, persistenceInfoProvider);
		}
	}
}
