///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.6
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;

namespace Renneno.RnB.OrmRaming.EntityClasses
{
	/// <summary>
	/// Base class for all Entity classes.
	/// </summary>
	[Serializable]
	public abstract class CommonEntityBase : EntityBase
	{
		/// <summary> CTor</summary>
		public CommonEntityBase() : base()
		{

		}

		/// <summary>Deserialization constructor. </summary>
		/// <param name="info">The serialization info</param>
		/// <param name="context">The streaming context</param>
		protected CommonEntityBase(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
