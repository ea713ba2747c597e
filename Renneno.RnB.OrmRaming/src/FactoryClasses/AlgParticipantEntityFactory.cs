/*
 * Produces new, empty AlgParticipantEntity objects; GeneralEntityFactory constructs this factory
 * and calls Create() whenever the AlgParticipantEntity enum value is requested.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty AlgParticipantEntity objects.<br/><br/></summary>
	[Serializable]
	public class AlgParticipantEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public AlgParticipantEntityFactory() : base("AlgParticipantEntity", Renneno.RnB.OrmRaming.EntityType.AlgParticipantEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new AlgParticipantEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// Set only after the parameterless Create has built the entity, so the caller's fields
			// object lands on a fully constructed instance.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
