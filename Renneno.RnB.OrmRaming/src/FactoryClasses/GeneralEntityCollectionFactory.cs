using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Static Factory class for creation of typed EntityCollection objects. This class is here to be able to create EntityCollections of a specific type without
	/// depending on the generated code. Use this class when you'll have to create an EntityCollection for a given entity type at runtime</summary>
	[Serializable]
	public class GeneralEntityCollectionFactory
	{
		/// <summary>Creates a new EntityCollection of the type specified by the typeToUse param</summary>
		/// <param name="typeToUse">The type.</param>
		public static IEntityCollection Create(Renneno.RnB.OrmRaming.EntityType typeToUse)
		{
			// Maps each EntityType value to a new, empty collection class. A new entity type needs
			// a case here as well, or this method returns null for it.
			switch(typeToUse)
			{
				// AlgInvoerItemEntity has a collection case here, but its entity factory class
				// does not appear among these factory files.
				case EntityType.AlgInvoerItemEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection();
				case EntityType.AlgParticipantEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection();
				case EntityType.FaseEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection();
				case EntityType.InflatieEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection();
				case EntityType.KostenGroepEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection();
				case EntityType.KostenPeriodeEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection();
				case EntityType.KostenPostEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.KostenPostCollection();
				case EntityType.MltekstEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.MltekstCollection();
				case EntityType.RnBsettingEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.RnBsettingCollection();
				case EntityType.SettingAlgemeenEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.SettingAlgemeenCollection();
				case EntityType.SettingFaseringEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.SettingFaseringCollection();
				case EntityType.SettingFinancieelEntity:
					return new Renneno.RnB.OrmRaming.CollectionClasses.SettingFinancieelCollection();
				// An unmapped enum value, such as a cast integer, gives null instead of an
				// exception, so callers have to check the result.
				default:
					return null;
			}
		}
	}
}
