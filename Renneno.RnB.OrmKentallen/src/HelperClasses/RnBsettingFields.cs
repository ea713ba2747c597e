namespace Renneno.RnB.OrmKentallen.HelperClasses
{
	/// <summary>Field Creation Class for entity RnBsettingEntity</summary>
	public class RnBsettingFields
	{
        #region Class Property Declarations
        /// <summary>Returns a new IEntityField object representing the RnBkey field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField RnBkey
		{
			// Key column of the settings table. Together with RnBvalue it forms a key-value pair.
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(RnBsettingFieldIndex.RnBkey))); }
		}

		/// <summary>Returns a new IEntityField object representing the RnBvalue field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField RnBvalue
		{
			get { return ((SD.LLBLGen.Pro.ORMSupportClasses.EntityField)(Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(RnBsettingFieldIndex.RnBvalue))); }
		}

		#endregion

    }
}
