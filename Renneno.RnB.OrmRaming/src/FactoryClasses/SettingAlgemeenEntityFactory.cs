/*
 * Creates empty SettingAlgemeenEntity objects; GeneralEntityFactory makes a new instance of this
 * factory for the SettingAlgemeenEntity enum value and returns what Create() builds.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty SettingAlgemeenEntity objects.<br/><br/></summary>
	[Serializable]
	public class SettingAlgemeenEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public SettingAlgemeenEntityFactory() : base("SettingAlgemeenEntity", Renneno.RnB.OrmRaming.EntityType.SettingAlgemeenEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new SettingAlgemeenEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// Set after the parameterless Create, so the caller's fields object is given to an
			// entity whose constructor has already run.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
