namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity KostenPeriodeEntity</summary>
	public class KostenPeriodeFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.KostenPeriodeId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenPeriodeId
		{
			// Each read returns a new field object built from its KostenPeriodeFieldIndex value,
			// so predicates built from separate reads never share state.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.KostenPeriodeId);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.KostenPostId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenPostId
		{
			// This is the link from a period to its cost item, matching
			// KostenPostFields.KostenPostId when the two are joined in a filter or relation.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.KostenPostId);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.FaseId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField FaseId
		{
			// Filters on phase should use this accessor rather than a cached field, so that an
			// alias set for one query does not leak into another.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.FaseId);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.StartjaarType field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField StartjaarType
		{
			// Start year comes as a pair with StartjaarType; a filter on Startjaar alone ignores
			// how the type field qualifies it.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.StartjaarType);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.Startjaar field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Startjaar
		{
			// The value is read through the same index enum as the type field above, so reordering
			// the enum without regenerating breaks both.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.Startjaar);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.EindJaarType field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField EindJaarType
		{
			// End year is kept as a type and value pair in the same way as the start year.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.EindJaarType);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.Eindjaar field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Eindjaar
		{
			// Note the casing differs from EindJaarType; the property name must match the enum
			// member exactly or the code will not compile.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.Eindjaar);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.FreqType field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField FreqType
		{
			// Frequency is stored as a type and a value; both accessors are needed to describe one
			// recurrence.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.FreqType);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.FreqValue field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField FreqValue
		{
			// See FreqType; this holds the numeric part of the same frequency setting.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.FreqValue);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.BedragType field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragType
		{
			// Amount comes as a type plus two value fields, BedragEuro and BedragAantal, and which
			// one applies is not decided in this class.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.BedragType);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.BedragEuro field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragEuro
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.BedragEuro);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.BedragAantal field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragAantal
		{
			// Paired with BedragType in the same way as BedragEuro.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.BedragAantal);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.NcwcalcResult field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField NcwcalcResult
		{
			// The calculation result and its type are separate fields; NcwcalcResultType further
			// down belongs with this one.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.NcwcalcResult);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.AggregatieFormule field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField AggregatieFormule
		{
			// Only the field descriptor is built here; the formula text is neither parsed nor
			// checked by this accessor.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.AggregatieFormule);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.Saved field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Saved
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.Saved);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.KentalId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KentalId
		{
			// KentalId, KentalInfo and KentalApplied appear as a group of three fields on the same
			// period.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.KentalId);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.KentalInfo field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KentalInfo
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.KentalInfo);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.KentalApplied field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KentalApplied
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.KentalApplied);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenPeriodeEntity.NcwcalcResultType field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField NcwcalcResultType
		{
			// This accessor sits after KentalApplied to follow the enum order, not next to
			// NcwcalcResult, which it belongs with.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenPeriodeFieldIndex.NcwcalcResultType);}
		}
		#endregion
	}
}
