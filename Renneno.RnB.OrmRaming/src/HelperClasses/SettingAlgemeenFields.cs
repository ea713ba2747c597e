namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity SettingAlgemeenEntity</summary>
	public class SettingAlgemeenFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the SettingAlgemeenEntity.SettingAlgemeenId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SettingAlgemeenId
		{
			// Each get creates a new field object from SettingAlgemeenFieldIndex, so callers can
			// change it freely.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingAlgemeenFieldIndex.SettingAlgemeenId);}
		}
		/// <summary>Returns a new IEntityField object which represents the SettingAlgemeenEntity.KostenGroepId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenGroepId
		{
			// General settings are linked to a cost group through this field, just as the phasing
			// and financial settings are.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingAlgemeenFieldIndex.KostenGroepId);}
		}
		/// <summary>Returns a new IEntityField object which represents the SettingAlgemeenEntity.LocatieNaam field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField LocatieNaam
		{
			// Descriptor only; no rule on the name's content is applied here.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingAlgemeenFieldIndex.LocatieNaam);}
		}
		/// <summary>Returns a new IEntityField object which represents the SettingAlgemeenEntity.GlobisCode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField GlobisCode
		{
			// Same pattern as the rest: a new field per read, cast to EntityField.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingAlgemeenFieldIndex.GlobisCode);}
		}
		#endregion
	}
}
