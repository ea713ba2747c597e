namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity AlgInvoerItemEntity</summary>
	public class AlgInvoerItemFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the AlgInvoerItemEntity.AlgInvoerItemId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField AlgInvoerItemId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgInvoerItemFieldIndex.AlgInvoerItemId);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgInvoerItemEntity.SettingAlgemeenId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SettingAlgemeenId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgInvoerItemFieldIndex.SettingAlgemeenId);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgInvoerItemEntity.Sleutel field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Sleutel
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgInvoerItemFieldIndex.Sleutel);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgInvoerItemEntity.Waarde field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Waarde
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgInvoerItemFieldIndex.Waarde);}
		}
		#endregion
	}
}
