///////////////////////////////////////////////////////////////
// This is generated code.
//////////////////////////////////////////////////////////////
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.RelationClasses;


namespace Renneno.RnB.OrmKentallen.EntityClasses
{
	/// <summary>
	/// Base class for all entity classes. Contains base functionality and common functionality (functionality common to all entities) for every entity.
	/// </summary>
	[Serializable]
	public abstract class CommonEntityBase : EntityBase
	{
		#region Class Constructor


		/// <summary>CTor, base implementatie</summary>
		public CommonEntityBase(): base()
		{
		}

		/// <summary>CTor, base implementation.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected CommonEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		#endregion
	}
}
