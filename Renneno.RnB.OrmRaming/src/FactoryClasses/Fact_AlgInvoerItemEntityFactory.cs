using System;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.FactoryClasses;
using System.Collections.Generic;
using System.Data.Common;

using SD.LLBLGen.Pro.DQE.SqlServer;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Implements the abstract EntityFactoryBase and wraps the FactoryBase for the entity type specified. </summary>
	[Serializable]
	public class EntityFactoryBase : EntityFactoryCore
	{
		/// <summary>
		/// Identifies which entity this factory serves for hierarchy and factory lookups; set once
		/// in the constructor.
		/// </summary>
		private string _entityName;
		private EntityType _typeOfEntity;
		
		/// <summary>CTor</summary>
		public EntityFactoryBase(string entityName, EntityType typeOfEntity)
		{
			_entityName = entityName;
			_typeOfEntity = typeOfEntity;
		}
		
		/// <summary>Creates a new instance of the general (= base) factory.</summary>
		/// <param name="entityTypeValue">EntityType as valued defined in the EntityType enum to create a general (= base) entity factory for.</param>
		/// <returns>New instance of the general entity factory.</returns>
		public override IEntity CreateEntityFromEntityTypeValue(int entityTypeValue)
		{
			// Ignores this factory's own type and builds whatever type the value names.
			return GeneralEntityFactory.Create((EntityType)entityTypeValue);
		}

		/// <summary>Creates a new instance of the Field Factory.</summary>
		/// <returns>New instance of the Field Factory.</returns>
		public override IEntityFields CreateFields()
		{
			return  EntityFieldsFactory.CreateEntityFieldsObject(_typeOfEntity);
		}

		/// <summary>Creates new relations from the inheritance hierarchy to the entity with the entityName passed in</summary>
		/// <returns>
		/// Empty relationcollection if the entity is not in any hierarchy, or if PersistenceInfoProvider doesn't implement IInheritanceInfoProvider
		/// </returns>
		public override IRelationCollection CreateHierarchyRelations(string objectAlias)
		{
			return InheritanceInfoProviderSingleton.GetInstance().GetHierarchyRelations(_entityName, objectAlias);
		}

		/// <summary>Returns an entity factory specific for the instance the fieldValues are for</summary>
		/// <param name="fieldValues">The values for fields of this entity, based on which the factory must figure out which specific entity factory to return.</param>
		/// <param name="entityFieldStartIndexesPerEntity">Dictionary with all "entity skip entries", meaning which entity's fields start where in the fieldValues array.</param>
		/// <returns>An entity factory specific for a specific entity</returns>
		public override IEntityFactory GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity) 
		{
			// For a row of a subtype in an inheritance hierarchy, the provider returns that
			// subtype's factory.
			IEntityFactory toReturn = (IEntityFactory)InheritanceInfoProviderSingleton.GetInstance().GetEntityFactory(_entityName, fieldValues, entityFieldStartIndexesPerEntity);
			// Null means the entity has no hierarchy, so this factory builds the row itself.
			if(toReturn == null)
			{
				// Not found in the hierarchy. Use self.
				toReturn = this;
			}
			return toReturn; 
		}

		/// <summary>Creates a new, empty strong typed entity collection object for the entity type specified.</summary>
		/// <returns>New IEntityCollection object of the type requested.</returns>
		public override IEntityCollection CreateEntityCollection()
		{
			return GeneralEntityCollectionFactory.Create(_typeOfEntity);
		}

		/// <summary>returns the entityname for which this factory produces objects.</summary>
		public override string ForEntityName { get { return _entityName; } }
	}
}

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Concrete factory for AlgInvoerItemEntity instances.</summary>
	[Serializable]	
	public class AlgInvoerItemEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public AlgInvoerItemEntityFactory()
			: base("AlgInvoerItemEntity", EntityType.AlgInvoerItemEntity) { }

		/// <summary>Creates a new AlgInvoerItemEntity object</summary>
		public override IEntity Create()
		{
			IEntity toReturn = new AlgInvoerItemEntity();
			return toReturn;	
		}
		
		/// <summary>Creates a new AlgInvoerItemEntity object using the field array specified.</summary>
		/// <param name="fields">The fields.</param>
		/// <returns></returns>
		public override IEntity Create(IEntityFields fields)
		{
			// The default constructor builds its own fields first; they are replaced at once by
			// the given set, so the caller's field object is used as passed.
			IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
