namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Field Creation Class for entity RnBsettingEntity</summary>
	public class RnBsettingFields
	{
		#region Class Property Declarations
		/// <summary>Returns a new IEntityField object which represents the RnBsettingEntity.RnBkey field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField RnBkey
		{
			// Settings are stored as key and value pairs; each read builds a new field through
			// RnBsettingFieldIndex.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.RnBsettingFieldIndex.RnBkey);}
		}
		/// <summary>Returns a new IEntityField object which represents the RnBsettingEntity.RnBvalue field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField RnBvalue
		{
			// Filters usually pair this with a match on RnBkey.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField)Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(Renneno.RnB.OrmRaming.RnBsettingFieldIndex.RnBvalue);}
		}
		#endregion
	}
}
