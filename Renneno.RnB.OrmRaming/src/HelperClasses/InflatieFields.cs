namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity InflatieEntity</summary>
	public class InflatieFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the InflatieEntity.InflatieId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField InflatieId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.InflatieFieldIndex.InflatieId);}
		}
		/// <summary>Returns a new IEntityField object which represents the InflatieEntity.SettingFinancieelId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SettingFinancieelId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.InflatieFieldIndex.SettingFinancieelId);}
		}
		/// <summary>Returns a new IEntityField object which represents the InflatieEntity.KalJaarVanaf field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KalJaarVanaf
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.InflatieFieldIndex.KalJaarVanaf);}
		}
		/// <summary>Returns a new IEntityField object which represents the InflatieEntity.InflatiePerc field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField InflatiePerc
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.InflatieFieldIndex.InflatiePerc);}
		}
		#endregion
	}
}
