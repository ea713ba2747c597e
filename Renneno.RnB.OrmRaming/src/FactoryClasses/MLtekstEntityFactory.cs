/*
 * Creates empty MltekstEntity objects; GeneralEntityFactory constructs this factory for the
 * MltekstEntity enum value and hands back the entity made by Create().
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty MltekstEntity objects.<br/><br/></summary>
	[Serializable]
	public class MltekstEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public MltekstEntityFactory() : base("MltekstEntity", Renneno.RnB.OrmRaming.EntityType.MltekstEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new MltekstEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// Assigned after construction, so the supplied fields object is set on the finished
			// entity.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
