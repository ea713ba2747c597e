namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity KostenPostEntity</summary>
	public class KostenPostFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the KostenPostEntity.KostenPostId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenPostId
		{
			// Each get builds a new field through the factory using KostenPostFieldIndex, so the
			// enum must list every property named here.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPostFieldIndex.KostenPostId);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPostEntity.KostenGroepId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenGroepId
		{
			// This is the link from a cost item to its group, matching
			// KostenGroepFields.KostenGroepId.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPostFieldIndex.KostenGroepId);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPostEntity.IsGefaseerd field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField IsGefaseerd
		{
			// Flag field; each read returns a new instance like the others.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPostFieldIndex.IsGefaseerd);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPostEntity.SortNr field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SortNr
		{
			// Sort position among items; the name is shared with KostenGroepFields.SortNr but the
			// two are distinct fields on distinct entities.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPostFieldIndex.SortNr);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPostEntity.KostenpostType field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenpostType
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPostFieldIndex.KostenpostType);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPostEntity.Ncwinvoer field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Ncwinvoer
		{
			// Only the descriptor is produced; how the stored value is used lies outside this
			// class.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPostFieldIndex.Ncwinvoer);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPostEntity.Samenloop field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Samenloop
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPostFieldIndex.Samenloop);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPostEntity.Saved field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Saved
		{
			// Each of these entities exposes a Saved field of its own; the accessors are not
			// interchangeable across entities.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPostFieldIndex.Saved);}
		}
		#endregion
	}
}
