/*
 * Builds empty KostenGroepEntity objects; GeneralEntityFactory creates this factory for the
 * KostenGroepEntity enum value and returns the result of its Create().
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty KostenGroepEntity objects.<br/><br/></summary>
	[Serializable]
	public class KostenGroepEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public KostenGroepEntityFactory() : base("KostenGroepEntity", Renneno.RnB.OrmRaming.EntityType.KostenGroepEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new KostenGroepEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// Ordered after Create() so the entity exists before the caller's fields object is
			// assigned to it.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
