namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity SettingFinancieelEntity</summary>
	public class SettingFinancieelFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the SettingFinancieelEntity.SettingFinancieelId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SettingFinancieelId
		{
			// Each read returns a new field object; this is the key that
			// Inflatie.SettingFinancieelId points to in InflatieRelations.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingFinancieelFieldIndex.SettingFinancieelId);}
		}
		/// <summary>Returns a new IEntityField object which represents the SettingFinancieelEntity.Rente field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Rente
		{
			// Interest and start year for the calculation are separate fields, read through the
			// same index enum.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingFinancieelFieldIndex.Rente);}
		}
		/// <summary>Returns a new IEntityField object which represents the SettingFinancieelEntity.AanvangsjaarNcwcalc field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField AanvangsjaarNcwcalc
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingFinancieelFieldIndex.AanvangsjaarNcwcalc);}
		}
		/// <summary>Returns a new IEntityField object which represents the SettingFinancieelEntity.KostenGroepId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenGroepId
		{
			// Financial settings are linked to a cost group through this field, the same way as
			// the other setting entities.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingFinancieelFieldIndex.KostenGroepId);}
		}
		/// <summary>Returns a new IEntityField object which represents the SettingFinancieelEntity.JaarPrijspeil field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField JaarPrijspeil
		{
			// Price-level year; descriptor only, with no range check here.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.SettingFinancieelFieldIndex.JaarPrijspeil);}
		}
		#endregion
	}
}
