namespace Renneno.RnB.OrmKentallen.HelperClasses
{
	/// <summary>Field Creation Class for entity KentalGroepEntity</summary>
	public class KentalGroepFields
	{
        #region Class Property Declarations
        /// <summary>Returns a new IEntityField object representing the KentalGroepId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KentalGroepId
		{
			// The accessors in this class use KentalGroepFieldIndex, not KentalFieldIndex. Mixing
			// the two enums would give the factory a field of the wrong entity, because the
			// members share names such as Naam and SortNr.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalGroepFieldIndex.KentalGroepId))); }
		}

		/// <summary>Returns a new IEntityField object representing the Naam field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Naam
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalGroepFieldIndex.Naam))); }
		}

		/// <summary>Returns a new IEntityField object representing the IsProject field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField IsProject
		{
			// IsProject marks a group as a project. Groups and projects live in the same table.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalGroepFieldIndex.IsProject))); }
		}

		/// <summary>Returns a new IEntityField object representing the KentalGroepParentId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KentalGroepParentId
		{
			// Parent key of the same table, which makes the groups nest into a tree. A top-level
			// group is expected to have no parent, so filters on this field should allow for null.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalGroepFieldIndex.KentalGroepParentId))); }
		}

		/// <summary>Returns a new IEntityField object representing the SortNr field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SortNr
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalGroepFieldIndex.SortNr))); }
		}

		/// <summary>Returns a new IEntityField object representing the Opmerking field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Opmerking
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalGroepFieldIndex.Opmerking))); }
		}

		/// <summary>Returns a new IEntityField object representing the Saved field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Saved
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalGroepFieldIndex.Saved))); }
		}

		/// <summary>Returns a new IEntityField object representing the JaarPrijspeil field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField JaarPrijspeil
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalGroepFieldIndex.JaarPrijspeil))); }
		}

		/// <summary>Returns a new IEntityField object representing the Bron field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Bron
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalGroepFieldIndex.Bron))); }
		}

		/// <summary>Returns a new IEntityField object representing the PasswordHash field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField PasswordHash
		{
			// Stored as a hash column. Queries compare against it; nothing here computes the hash.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalGroepFieldIndex.PasswordHash))); }
		}

		#endregion

    }
}
