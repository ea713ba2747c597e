/*
 * Produces new KostenPostEntity objects for the ORM runtime; both Create overloads go through the
 * parameterless one, so construction happens in exactly one place.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty KostenPostEntity objects.<br/><br/></summary>
	[Serializable]
	public class KostenPostEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public KostenPostEntityFactory() : base("KostenPostEntity", Renneno.RnB.OrmRaming.EntityType.KostenPostEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new KostenPostEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// The caller's fields object is assigned only once the entity has been built by
			// Create().
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
