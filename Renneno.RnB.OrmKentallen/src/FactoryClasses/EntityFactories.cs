using System;
using System.Collections.Generic;

namespace Renneno.RnB.OrmKentallen.FactoryClasses
{
	/// <summary>Base Factory for Entity objects of type<br/><br/></summary>
	[Serializable]
	public class EntityFactoryBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCore
	{
		/// <summary>
		/// Entity name and type are fixed at construction; every method below derives its result
		/// from these two values, so a subclass must pass a matching pair.
		/// </summary>
		private string _entityName;
		private Renneno.RnB.OrmKentallen.EntityType _typeOfEntity;
		
		/// <summary>CTor</summary>
		/// <param name="entityName">The entityname related to the factory instance</param>
		/// <param name="typeOfEntity">The type of entity to produce with this factory</param>
		public EntityFactoryBase(string entityName, Renneno.RnB.OrmKentallen.EntityType typeOfEntity)
		{
			// The name must match the strings used by the field, persistence and inheritance
			// providers, or their lookups by name find nothing.
			_entityName = entityName;
			_typeOfEntity = typeOfEntity;
		}
		/// <summary>Creates a new entity using the entity type value specified.</summary>
		/// <param name="entityTypeValue">Value of the type of entity to create. Will be cast to the right enum value</param>
		/// <returns>A new IEntity implementation.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity CreateEntityFromEntityTypeValue(int entityTypeValue)
		{
			// Ignores this factory's own type: the int is cast straight to EntityType, so a value
			// outside the enum reaches the default branch and yields null.
			return GeneralEntityFactory.Create((Renneno.RnB.OrmKentallen.EntityType)entityTypeValue);
		}
		/// <summary>Creates a new, empty EntityFields object which is to be used by the entity which is produced by this factory.</summary>
		/// <returns>IEntityFields object.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateFields()
		{
			// Fields come from the stored entity type, so a subclass passing the wrong EntityType
			// gets another entity's field set.
			return Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(_typeOfEntity);
		}
		/// <summary>Creates a new IRelationCollection object with all the relations available in the framework which are related to the entity for this factory and the inheritance hierarchy it is in. Only relations which are specified on the level of this entity (so no relations of subentity types are included) </summary>
		/// <param name="objectAlias">The alias to use for the target table of the relation.</param>
		/// <returns>A new IRelationCollection with all the relations the entity, produced by this factory, has</returns>
		/// <remarks>If the entity produced by this factory doesn't support relations or doesn't have any relations or is in a hierarchy,
		/// it will return an empty IRelationCollection</remarks>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection CreateHierarchyRelations(string objectAlias)
		{
			// Lookup is by entity name; relations of subtypes are not included.
			return Renneno.RnB.OrmKentallen.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetHierarchyRelations(_entityName, objectAlias);
		}
		/// <summary>Gets the SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory object related to the real type of the entity
		/// instance when the PK values in the fieldValues array are read in from a resultset. Specialized method for
		/// DQE supporting inheritance.</summary>
		/// <param name="fieldValues">The values of the entity fields which represent the PK. Usually this is just a single
		/// value but in cases of FK's to the PK of the parent in PK/FK associated 1:1 relations it's 2 or more.</param>
		/// <param name="entityFieldStartIndexesPerEntity">Dictionary with per included entity in the entity fields to
		/// create, the start index of that entity in the Fields list. When the dictionary is a nullreference,
		/// indexes need to be calculated using fieldValues.Length of all entries in the dictionary</param>
		/// <returns>
		/// SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory instance if the entity has to be created by a different factory than this one, or a nullreference if the entity
		/// has to be created using this factory.
		/// </returns>
		/// <remarks>If for the PK mentioned, no specific factory is available, an implementation needs to return null. In this case
		/// the current entity factory will create the entity. For example, lets assume an entity A with two subtypes A1 and A2 and these
		/// two also have subtypes A1_1 and A2_1. The call to this method can return 4 types of factories: A1Factory, A2Factory, A1_1Factory and
		/// A2_1Factory. Any other value will be handled as an exception. If null is returned, the current factory will instantiate the Entity.
		/// </remarks>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory GetEntityFactory(object[] fieldValues, System.Collections.Generic.Dictionary<string, int> entityFieldStartIndexesPerEntity)
		{
			// The inheritance provider returns null when no more specific factory applies for
			// these PK values.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory toReturn = (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)Renneno.RnB.OrmKentallen.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetEntityFactory(_entityName, fieldValues, entityFieldStartIndexesPerEntity);
			// A null result falls back to this factory, so callers never receive null from this
			// method.
			if(toReturn == null)
			{
				toReturn = this;
			}
			return toReturn;
		}
		/// <summary>Creates a typed collection to contain entity objects of the specific type for this factory. </summary>
		/// <returns>New, empty and fully typed EntityCollection</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection CreateEntityCollection()
		{
			// Returns null for an entity type not handled in GeneralEntityCollectionFactory.
			return Renneno.RnB.OrmKentallen.FactoryClasses.GeneralEntityCollectionFactory.Create(_typeOfEntity);
		}

		/// <summary>Gets the name of the entity always. Even if the factory is typed per entity.</summary>
		/// <value>The name of the entity.</value>
		public override string ForEntityName
		{
			get { return _entityName;}
		}
	}

	///<summary>Factory class for Renneno.RnB.OrmKentallen.EntityClasses.KentalEntity</summary>
	[Serializable]
	public class KentalEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public KentalEntityFactory() : base("KentalEntity", EntityType.KentalEntity)
		{}

		/// <summary>Create a new KentalEntity object using the default fields for the object.</summary>
		/// <returns>The new instance.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create()
		{
			// Creates an entity with its own default fields; the overload below replaces them.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new Renneno.RnB.OrmKentallen.EntityClasses.KentalEntity();
			return toReturn;
		}
		/// <summary>Create a new KentalEntity object using the passed fields object.</summary>
		/// <param name="fields">IEntityFields implementation of the fields to inject in the new object instance</param>
		/// <returns>The new instance with the injected fields.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			// Fields are assigned after construction, so the default fields built by Create() are
			// discarded and the passed object is used as given.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
	
	///<summary>Factory class for Renneno.RnB.OrmKentallen.EntityClasses.KentalGroepEntity</summary>
	[Serializable]
	public class KentalGroepEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public KentalGroepEntityFactory() : base("KentalGroepEntity", EntityType.KentalGroepEntity)
		{}

		/// <summary>Create a new KentalGroepEntity object using the default fields for the object.</summary>
		/// <returns>The new instance.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new Renneno.RnB.OrmKentallen.EntityClasses.KentalGroepEntity();
			return toReturn;
		}
		/// <summary>Create a new KentalGroepEntity object using the passed fields object.</summary>
		/// <param name="fields">IEntityFields implementation of the fields to inject in the new object instance</param>
		/// <returns>The new instance with the injected fields.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}
	
	///<summary>Factory class for Renneno.RnB.OrmKentallen.EntityClasses.RnBsettingEntity</summary>
	[Serializable]
	public class RnBsettingEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor</summary>
		public RnBsettingEntityFactory() : base("RnBsettingEntity", EntityType.RnBsettingEntity)
		{}

		/// <summary>Create a new RnBsettingEntity object using the default fields for the object.</summary>
		/// <returns>The new instance.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create()
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = new Renneno.RnB.OrmKentallen.EntityClasses.RnBsettingEntity();
			return toReturn;
		}
		/// <summary>Create a new RnBsettingEntity object using the passed fields object.</summary>
		/// <param name="fields">IEntityFields implementation of the fields to inject in the new object instance</param>
		/// <returns>The new instance with the injected fields.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields fields)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity toReturn = Create();
			toReturn.Fields = fields;
			return toReturn;
		}
	}


	/// <summary>General Factory for Entity collection objects of type<br/><br/></summary>
	[Serializable]
	public class GeneralEntityCollectionFactory
	{
	
		/// <summary>Creates an entity collection object of a specified type.</summary>
		/// <param name="typeToUse">the type of the entity collection to build.</param>
		/// <returns>A new instance of a typed EntityCollection</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection Create(Renneno.RnB.OrmKentallen.EntityType typeToUse)
		{
			// Every EntityType value needs a case here; a new type without one makes this return
			// null.
			switch(typeToUse)
			{
				case Renneno.RnB.OrmKentallen.EntityType.KentalEntity:
					return new Renneno.RnB.OrmKentallen.CollectionClasses.KentalCollection();
				case Renneno.RnB.OrmKentallen.EntityType.KentalGroepEntity:
					return new Renneno.RnB.OrmKentallen.CollectionClasses.KentalGroepCollection();
				case Renneno.RnB.OrmKentallen.EntityType.RnBsettingEntity:
					return new Renneno.RnB.OrmKentallen.CollectionClasses.RnBsettingCollection();
				// Unknown types give null rather than an exception; callers must check for it.
				default:
					return null;
			}
		}
	}


	/// <summary>General Factory for Entities which are used for QFC / Projections with GroupBy. Creation requires the Entity type value<br/><br/></summary>
	[Serializable]
	public class GeneralEntityFactory
	{
		/// <summary>Creates a new Entity of the type specified by the passed type value.</summary>
		/// <param name="entityTypeToCreate">the type of the entity to create an instance of.</param>
		/// <returns>A new IEntity object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntity Create(Renneno.RnB.OrmKentallen.EntityType entityTypeToCreate)
		{
			// Stays null for an unhandled type, which makes the method return null instead of
			// throwing.
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory factoryToUse=null;
			switch(entityTypeToCreate)
			{
				case Renneno.RnB.OrmKentallen.EntityType.KentalEntity:
					factoryToUse = new KentalEntityFactory();
					break;
				case Renneno.RnB.OrmKentallen.EntityType.KentalGroepEntity:
					factoryToUse = new KentalGroepEntityFactory();
					break;
				case Renneno.RnB.OrmKentallen.EntityType.RnBsettingEntity:
					factoryToUse = new RnBsettingEntityFactory();
					break;
			}
			SD.LLBLGen.Pro.ORMSupportClasses.IEntity entityToReturn=null;
			if(factoryToUse != null)
			{
				entityToReturn = factoryToUse.Create();
			}
			return entityToReturn;
		}
	}


	/// <summary>Singleton implementation of the EntityFactoryFactory. This class is thread-safe.</summary>
	[Serializable]
	public static class EntityFactoryFactory
	{
		/// <summary>
		/// Filled once in the static constructor and only read afterwards, so lookups need no
		/// locking.
		/// </summary>
		private static Dictionary<Type, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory> _factoryPerType;

		/// <summary>Initializes the <see cref="EntityFactoryFactory"/> class.</summary>
		static EntityFactoryFactory()
		{
			_factoryPerType = new Dictionary<Type, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory>();
			// Builds one factory per enum value by creating a throwaway entity and asking it for
			// its factory, keyed on the entity's runtime type.
			Array entityTypeValues = Enum.GetValues(typeof(Renneno.RnB.OrmKentallen.EntityType));
			foreach(int entityTypeValue in entityTypeValues)
			{
				// If an enum value has no case in GeneralEntityFactory, dummy is null and the next
				// line throws, failing the type initializer.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntity dummy = GeneralEntityFactory.Create((Renneno.RnB.OrmKentallen.EntityType)entityTypeValue);
				// Add throws on a duplicate key, so two enum values must not produce the same
				// entity class.
				_factoryPerType.Add(dummy.GetType(), dummy.GetEntityFactory());
			}
		}

		/// <summary>Gets the factory for the entity type passed in. If not available, a nullreference is returned</summary>
		/// <param name="typeOfEntity">the type of the entity to get the factory for</param>
		/// <returns>The requested entity factory instance or null</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory GetFactory(Type typeOfEntity)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory factoryToReturn = null;
			// TryGetValue leaves the out value null when the type is not registered, which gives
			// the documented null result.
			_factoryPerType.TryGetValue(typeOfEntity, out factoryToReturn);
			return factoryToReturn;
		}

		/// <summary>Gets the factory for the entity type passed in. If not available, a nullreference is returned</summary>
		/// <param name="typeOfEntity">the type value of the entity type to get the factory for</param>
		/// <returns>The requested entity factory instance or null</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory GetFactory(Renneno.RnB.OrmKentallen.EntityType typeOfEntity)
		{
			// Creates an entity just to learn its runtime type; an unhandled enum value makes
			// Create return null and GetType throw, so this overload does not return null for it.
			return EntityFactoryFactory.GetFactory(GeneralEntityFactory.Create(typeOfEntity).GetType());
		}
	}
}
