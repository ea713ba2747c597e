namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity KostenGroepEntity</summary>
	public class KostenGroepFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the KostenGroepEntity.KostenGroepId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenGroepId
		{
			// Each read builds a new field object through the factory, so callers can alias,
			// alias-set or attach expressions to it without touching fields from earlier reads.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenGroepFieldIndex.KostenGroepId);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenGroepEntity.KostenGroepType field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenGroepType
		{
			// The factory resolves the field by its position in KostenGroepFieldIndex, so the enum
			// and these properties must stay in step.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenGroepFieldIndex.KostenGroepType);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenGroepEntity.KostenGroepParentId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KostenGroepParentId
		{
			// This field points a group at another group, which lets groups form a tree; the
			// accessor itself places no rule on it.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenGroepFieldIndex.KostenGroepParentId);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenGroepEntity.SortNr field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SortNr
		{
			// Used for ordering sibling groups; the value carries no meaning beyond sort position
			// here.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenGroepFieldIndex.SortNr);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenGroepEntity.Saved field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Saved
		{
			// A fresh instance is returned on every get, so comparing two reads by reference never
			// gives equality.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenGroepFieldIndex.Saved);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenGroepEntity.Geopend field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Geopend
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenGroepFieldIndex.Geopend);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenGroepEntity.PasswordHash field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField PasswordHash
		{
			// Only the field descriptor is produced here; no value from the row is read or exposed
			// by this accessor.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenGroepFieldIndex.PasswordHash);}
		}
		/// <summary>Returns a new IEntityField object which represents the KostenGroepEntity.Talen field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Talen
		{
			// Like the other accessors, this costs one factory call per read, so code in tight
			// loops can keep the result in a local.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.KostenGroepFieldIndex.Talen);}
		}
		#endregion
	}
}
