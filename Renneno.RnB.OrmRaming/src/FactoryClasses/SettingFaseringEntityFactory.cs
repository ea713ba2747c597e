/*
 * Builds new SettingFaseringEntity objects; the base constructor gets the matching name and enum
 * value, and both Create overloads share the parameterless one for construction.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty SettingFaseringEntity objects.<br/><br/></summary>
	[Serializable]
	public class SettingFaseringEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public SettingFaseringEntityFactory() : base("SettingFaseringEntity", Renneno.RnB.OrmRaming.EntityType.SettingFaseringEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new SettingFaseringEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// Assigned once the entity exists, so the supplied fields object is placed on a fully
			// constructed SettingFaseringEntity.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
