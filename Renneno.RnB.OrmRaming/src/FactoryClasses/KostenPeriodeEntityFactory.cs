/*
 * Creates empty KostenPeriodeEntity objects; the name and enum value passed to the base
 * constructor must both refer to KostenPeriodeEntity, matching the class built in Create().
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty KostenPeriodeEntity objects.<br/><br/></summary>
	[Serializable]
	public class KostenPeriodeEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public KostenPeriodeEntityFactory() : base("KostenPeriodeEntity", Renneno.RnB.OrmRaming.EntityType.KostenPeriodeEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new KostenPeriodeEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// Comes after Create(), so the passed fields object is set on a finished
			// KostenPeriodeEntity rather than during its construction.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
