namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity FaseEntity</summary>
	public class FaseFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the FaseEntity.FaseId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField FaseId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.FaseFieldIndex.FaseId);}
		}
		/// <summary>Returns a new IEntityField object which represents the FaseEntity.SettingFaseringId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SettingFaseringId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.FaseFieldIndex.SettingFaseringId);}
		}
		/// <summary>Returns a new IEntityField object which represents the FaseEntity.Duur field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Duur
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.FaseFieldIndex.Duur);}
		}
		/// <summary>Returns a new IEntityField object which represents the FaseEntity.SortNr field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SortNr
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.FaseFieldIndex.SortNr);}
		}
		#endregion
	}
}
