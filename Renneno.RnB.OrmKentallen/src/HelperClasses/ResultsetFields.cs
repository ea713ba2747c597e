using System;

namespace Renneno.RnB.OrmKentallen.HelperClasses
{
	/// <summary>
	/// Specialized EntityFields class to create a new EntityFields collection in which all fields are present.
	/// </summary>
	[Serializable()]
	public class ResultsetFields : SD.LLBLGen.Pro.ORMSupportClasses.EntityFields, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="amountFields">amount of fields to allocate</param>
		public ResultsetFields(int amountFields) 
			: base(amountFields, InheritanceInfoProviderSingleton.GetInstance(), null)
		{
		}

		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info">info</param>
		/// <param name="context">context</param>
		protected ResultsetFields(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info.GetInt32("_amountFields"), InheritanceInfoProviderSingleton.GetInstance(), null)
 		{
			// Reads the same keys GetObjectData writes; renaming either key breaks deserialization
			// of earlier data.
			System.Collections.ArrayList fieldsToDeserialize = ((System.Collections.ArrayList)(info.GetValue("_fields", typeof(System.Collections.ArrayList))));
			// The base was sized from _amountFields, so the list must not hold more entries than
			// that count.
			for(int i=0;i<fieldsToDeserialize.Count;i++)
			{
				this[i] = (SD.LLBLGen.Pro.ORMSupportClasses.IEntityField)fieldsToDeserialize[i];
			}
		}

		/// <summary>
		/// GetObjectData implementation
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
 		{
	 		// The count is written first so the deserialization constructor can size the base
	 		// before restoring fields.
	 		info.AddValue("_amountFields", this.Count);
			// construct simple array of right size and copy all fields to it.
			System.Collections.ArrayList fieldsToSerialize = new System.Collections.ArrayList(this.Count);
			// Copies fields in index order; the constructor restores them by the same index.
			for(int i=0;i<this.Count;i++)
			{
				fieldsToSerialize.Add(this[i]);
			}
			info.AddValue("_fields", fieldsToSerialize, typeof(System.Collections.ArrayList));
		}
	}
}
