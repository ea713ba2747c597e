/*
 * Builds new InflatieEntity objects for the ORM runtime; Create(fields) reuses Create() and then
 * attaches a caller-supplied field set instead of building a second construction path.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty InflatieEntity objects.<br/><br/></summary>
	[Serializable]
	public class InflatieEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public InflatieEntityFactory() : base("InflatieEntity", Renneno.RnB.OrmRaming.EntityType.InflatieEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new InflatieEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// Assigned after construction, so whatever the constructor set is followed by the
			// caller's field set.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
