namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity MltekstEntity</summary>
	public class MltekstFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the MltekstEntity.Id field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Id
		{
			// Each read returns a new field built from MltekstFieldIndex; the cast holds only
			// while the factory returns an EntityField.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.MltekstFieldIndex.Id);}
		}
		/// <summary>Returns a new IEntityField object which represents the MltekstEntity.TaalId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField TaalId
		{
			// A text row is tied to a language through this field, so looking up one translation
			// needs a filter on it as well as on the entity keys.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.MltekstFieldIndex.TaalId);}
		}
		/// <summary>Returns a new IEntityField object which represents the MltekstEntity.EntiteitTypeId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField EntiteitTypeId
		{
			// EntiteitTypeId and EntiteitId together name the owning record, and VeldId names
			// which of its fields the text belongs to.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.MltekstFieldIndex.EntiteitTypeId);}
		}
		/// <summary>Returns a new IEntityField object which represents the MltekstEntity.EntiteitId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField EntiteitId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.MltekstFieldIndex.EntiteitId);}
		}
		/// <summary>Returns a new IEntityField object which represents the MltekstEntity.VeldId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField VeldId
		{
			// Leaving this out of a filter can match texts for several fields of the same record.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.MltekstFieldIndex.VeldId);}
		}
		/// <summary>Returns a new IEntityField object which represents the MltekstEntity.Tekst field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Tekst
		{
			// Descriptor only; the text value itself is read from the entity, not from here.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.MltekstFieldIndex.Tekst);}
		}
		#endregion
	}
}
