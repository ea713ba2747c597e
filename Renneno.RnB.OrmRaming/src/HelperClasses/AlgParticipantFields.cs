namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity AlgParticipantEntity</summary>
	public class AlgParticipantFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the AlgParticipantEntity.AlgParticipantId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField AlgParticipantId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex.AlgParticipantId);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgParticipantEntity.SettingAlgemeenId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SettingAlgemeenId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex.SettingAlgemeenId);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgParticipantEntity.Rol field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Rol
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex.Rol);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgParticipantEntity.Naam field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Naam
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex.Naam);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgParticipantEntity.Cp field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Cp
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex.Cp);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgParticipantEntity.Tel field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Tel
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex.Tel);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgParticipantEntity.Email field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Email
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex.Email);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgParticipantEntity.Adres field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Adres
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex.Adres);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgParticipantEntity.Referentiecode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Referentiecode
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex.Referentiecode);}
		}
		/// <summary>Returns a new IEntityField object which represents the AlgParticipantEntity.Dossiernr field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Dossiernr
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex.Dossiernr);}
		}
		#endregion
	}
}
