namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity SettingFaseringEntity</summary>
	public class SettingFaseringFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the SettingFaseringEntity.SettingFaseringId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SettingFaseringId
		{
			// Each read returns a new field built from SettingFaseringFieldIndex.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingFaseringFieldIndex.SettingFaseringId);}
		}
		/// <summary>Returns a new IEntityField object which represents the SettingFaseringEntity.KostenGroepId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenGroepId
		{
			// Phasing settings are linked to a cost group through this field.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingFaseringFieldIndex.KostenGroepId);}
		}
		/// <summary>Returns a new IEntityField object which represents the SettingFaseringEntity.FaseringOptie field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField FaseringOptie
		{
			// Descriptor only; the allowed option values are not checked in this class.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingFaseringFieldIndex.FaseringOptie);}
		}
		#endregion
	}
}
