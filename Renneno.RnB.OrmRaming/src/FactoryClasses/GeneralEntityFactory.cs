using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Static Factory for creation of new entity objects which are mapped to a specific table. This class is here to be able to create entities of a specific type without
	/// depending on the generated code. Use this class when you'll have to create an entity object for a given type at runtime.</summary>
	[Serializable]
	public class GeneralEntityFactory
	{
		/// <summary>Creates a new entity of the type specified by the entityTypeToCreate param.</summary>
		/// <param name="entityTypeToCreate">The type to create.</param>
		public static IEntity Create(Renneno.RnB.OrmRaming.EntityType entityTypeToCreate)
		{
			// Stays null when no case matches, so the return below yields null rather than
			// throwing.
			IEntityFactory factoryToUse = null;
			// A new factory object is built on every call; each one is used once and then dropped.
			switch(entityTypeToCreate)
			{
				// When an entity type is added, this switch must stay in line with the collection
				// factory and the field factories.
				case EntityType.AlgInvoerItemEntity:
					factoryToUse = new AlgInvoerItemEntityFactory();
					break;
				case EntityType.AlgParticipantEntity:
					factoryToUse = new AlgParticipantEntityFactory();
					break;
				case EntityType.FaseEntity:
					factoryToUse = new FaseEntityFactory();
					break;
				case EntityType.InflatieEntity:
					factoryToUse = new InflatieEntityFactory();
					break;
				case EntityType.KostenGroepEntity:
					factoryToUse = new KostenGroepEntityFactory();
					break;
				case EntityType.KostenPeriodeEntity:
					factoryToUse = new KostenPeriodeEntityFactory();
					break;
				case EntityType.KostenPostEntity:
					factoryToUse = new KostenPostEntityFactory();
					break;
				case EntityType.MltekstEntity:
					factoryToUse = new MltekstEntityFactory();
					break;
				case EntityType.RnBsettingEntity:
					factoryToUse = new RnBsettingEntityFactory();
					break;
				case EntityType.SettingAlgemeenEntity:
					factoryToUse = new SettingAlgemeenEntityFactory();
					break;
				case EntityType.SettingFaseringEntity:
					factoryToUse = new SettingFaseringEntityFactory();
					break;
				case EntityType.SettingFinancieelEntity:
					factoryToUse = new SettingFinancieelEntityFactory();
					break;
			}
			// A null result means the type had no case here. EntityFactoryFactory depends on every
			// enum value having a case.
			return ((factoryToUse == null) ? null : factoryToUse.Create());
		}
	}
}
