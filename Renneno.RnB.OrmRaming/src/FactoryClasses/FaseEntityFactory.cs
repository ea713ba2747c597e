/*
 * Produces empty FaseEntity objects; the base constructor pairs the name "FaseEntity" with the
 * FaseEntity enum value, and GeneralEntityFactory reaches this class through that enum value.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty FaseEntity objects.<br/><br/></summary>
	[Serializable]
	public class FaseEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public FaseEntityFactory() : base("FaseEntity", Renneno.RnB.OrmRaming.EntityType.FaseEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new FaseEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// Runs after Create(), so the caller's fields object is placed on an already built
			// entity.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
