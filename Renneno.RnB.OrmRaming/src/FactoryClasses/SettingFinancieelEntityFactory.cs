/*
 * Produces empty SettingFinancieelEntity objects; GeneralEntityFactory uses this factory for the
 * SettingFinancieelEntity enum value, and Create(fields) builds through Create() before attaching
 * the given fields.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Factory to create new, empty SettingFinancieelEntity objects.<br/><br/></summary>
	[Serializable]
	public class SettingFinancieelEntityFactory : EntityFactoryBase
	{
		/// <summary>CTor.</summary>
		public SettingFinancieelEntityFactory() : base("SettingFinancieelEntity", Renneno.RnB.OrmRaming.EntityType.SettingFinancieelEntity)
		{
		}

		/// <inheritdoc /> 
		public override IEntity Create()
		{
			IEntity toReturn = new SettingFinancieelEntity();
			return toReturn;
		}

		/// <inheritdoc /> 
		public override IEntity Create(IEntityFields fields)
		{
			IEntity toReturn = Create();
			// Happens after construction, so the caller's fields object is set on a
			// SettingFinancieelEntity whose constructor has already completed.
			toReturn.Fields = fields;
			return toReturn;
		}
	}
}
