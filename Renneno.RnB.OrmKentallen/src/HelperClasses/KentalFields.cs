namespace Renneno.RnB.OrmKentallen.HelperClasses
{
	/// <summary>Field Creation Class for entity KentalEntity</summary>
	public class KentalFields
	{
        #region Class Property Declarations
        /// <summary>Returns a new IEntityField object representing the KentalId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KentalId
		{
			// Each read builds a fresh field object through the factory, so a caller can set an
			// alias or an aggregate on it without affecting other queries; cache the result only
			// if it is never changed.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.KentalId))); }
		}

		/// <summary>Returns a new IEntityField object representing the KentalGroepId field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField KentalGroepId
		{
			// Foreign key to the owning group. A query on this field together with
			// KentalGroepFields.KentalGroepId can join figures to their group.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.KentalGroepId))); }
		}

		/// <summary>Returns a new IEntityField object representing the StartjaarTypeMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField StartjaarTypeMin
		{
			// The Min and Max fields come in matching sets. Each set has a start year, an end
			// year, a frequency and an amount, so a figure can hold a range from a lower to an
			// upper bound.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.StartjaarTypeMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the StartjaarMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField StartjaarMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.StartjaarMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the EindJaarTypeMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField EindJaarTypeMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.EindJaarTypeMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the EindjaarMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField EindjaarMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.EindjaarMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the FreqTypeMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField FreqTypeMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.FreqTypeMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the FreqValueMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField FreqValueMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.FreqValueMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the BedragTypeMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragTypeMin
		{
			// BedragEuroMin, BedragEenheidMin and BedragAantalMin are three separate columns.
			// Whether an amount is built from them depends on code that reads BedragTypeMin, not
			// on anything in this class.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.BedragTypeMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the BedragEuroMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragEuroMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.BedragEuroMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the BedragEenheidMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragEenheidMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.BedragEenheidMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the BedragAantalMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragAantalMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.BedragAantalMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the StartjaarTypeMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField StartjaarTypeMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.StartjaarTypeMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the StartjaarMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField StartjaarMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.StartjaarMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the EindJaarTypeMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField EindJaarTypeMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.EindJaarTypeMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the EindjaarMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField EindjaarMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.EindjaarMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the FreqTypeMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField FreqTypeMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.FreqTypeMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the FreqValueMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField FreqValueMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.FreqValueMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the BedragTypeMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragTypeMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.BedragTypeMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the BedragEuroMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragEuroMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.BedragEuroMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the BedragEenheidMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragEenheidMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.BedragEenheidMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the BedragAantalMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField BedragAantalMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.BedragAantalMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the Naam field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Naam
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.Naam))); }
		}

		/// <summary>Returns a new IEntityField object representing the Opmerking field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Opmerking
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.Opmerking))); }
		}

		/// <summary>Returns a new IEntityField object representing the SortNr field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField SortNr
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.SortNr))); }
		}

		/// <summary>Returns a new IEntityField object representing the HasFrequentieMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField HasFrequentieMin
		{
			// The Has flags are separate columns that sit beside the values they name. A filter on
			// a value alone does not show whether that value is switched on.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.HasFrequentieMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the HasFrequentieMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField HasFrequentieMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.HasFrequentieMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the HasKostenPerKeerMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField HasKostenPerKeerMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.HasKostenPerKeerMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the HasKostenPerKeerMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField HasKostenPerKeerMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.HasKostenPerKeerMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the HasStartjaarMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField HasStartjaarMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.HasStartjaarMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the HasStartjaarMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField HasStartjaarMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.HasStartjaarMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the HasEindjaarMin field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField HasEindjaarMin
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.HasEindjaarMin))); }
		}

		/// <summary>Returns a new IEntityField object representing the HasEindjaarMax field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField HasEindjaarMax
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.HasEindjaarMax))); }
		}

		/// <summary>Returns a new IEntityField object representing the Saved field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Saved
		{
			// Saved appears in the figure, group and setting-free tables alike, so a filter on it
			// must use the accessor of the right class. Fields with the same name in different
			// classes refer to different tables.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.Saved))); }
		}

		/// <summary>Returns a new IEntityField object representing the Omstandigheden field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Omstandigheden
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.Omstandigheden))); }
		}

		/// <summary>Returns a new IEntityField object representing the Bron field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField Bron
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(KentalFieldIndex.Bron))); }
		}

		#endregion

    }
}
