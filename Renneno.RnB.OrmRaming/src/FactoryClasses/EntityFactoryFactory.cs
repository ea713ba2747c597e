using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Static factory class which returns the entity factory instance for a given entity type.</summary>
	[Serializable]
	public static class EntityFactoryFactory
	{
		/// <summary>Dictionary which couples factories to their type</summary>
		private static Dictionary<Type, IEntityFactory> _factoryPerType;
		
		/// <summary>CCtor.</summary>
		static EntityFactoryFactory()
		{
			// Runs once, on first use of the class, and fills the type-to-factory lookup from
			// every EntityType value.
			_factoryPerType = new Dictionary<Type, IEntityFactory>();
			// GetValues returns every value defined in the enum, so each one must be creatable. A
			// value GeneralEntityFactory cannot create gives a null dummy and a
			// NullReferenceException, which makes the whole class unusable.
			Array entityTypeValues = System.Enum.GetValues(typeof(EntityType));
			IEntity dummy;
			foreach(int entityTypeValue in entityTypeValues)
			{
				dummy = GeneralEntityFactory.Create((EntityType)entityTypeValue);
				// The key is the runtime entity type; adding the same type twice would throw an
				// ArgumentException.
				_factoryPerType.Add(dummy.GetType(), dummy.GetEntityFactory());
			}
		}
		
		/// <summary>Gets the IEntityFactory instance of the entityfactory for the entity of type typeOfEntity</summary>
		/// <param name="typeOfEntity">Type of IEntity implementation to return the factory for.</param>
		/// <returns>IEntityFactory implementing object of which the type is equal to typeOfEntity</returns>
		public static IEntityFactory GetFactory(Type typeOfEntity)
		{
			IEntityFactory toReturn = null;
			// Gives null for a type that is not registered instead of throwing.
			_factoryPerType.TryGetValue(typeOfEntity, out toReturn);
			return toReturn;
		}

		/// <summary>Gets the IEntityFactory instance of the entityfactory for the entity of type typeOfEntity</summary>
		/// <param name="typeOfEntity">Type of IEntity implementation to return the factory for.</param>
		/// <returns>IEntityFactory implementing object of which the type is equal to typeOfEntity</returns>
		public static IEntityFactory GetFactory(Renneno.RnB.OrmRaming.EntityType typeOfEntity)
		{
			// Builds a throwaway entity only to get its runtime type, so every lookup by enum
			// value pays for an allocation.
			return GetFactory(GeneralEntityFactory.Create(typeOfEntity).GetType());
		}

	}
}
