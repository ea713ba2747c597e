/*
 * Produces empty RnBsettingEntity objects; the base constructor receives the matching entity name
 * and enum value, and Create(fields) builds through Create() before attaching fields.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty RnBsettingEntity objects.<br/><br/></summary>
	[Serializable]
	public class RnBsettingEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public RnBsettingEntityFactory() : base("RnBsettingEntity", Renneno.RnB.OrmRaming.EntityType.RnBsettingEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new RnBsettingEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// Placed after Create() so the caller's fields object is assigned to a constructed
			// RnBsettingEntity.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
