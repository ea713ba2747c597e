/////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.6
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;
using System.Runtime.CompilerServices;

using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmKentallen.DaoClasses;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen;

namespace Renneno.RnB.OrmKentallen.FactoryClasses
{
	/// <summary>
	/// Factory to create new, empty Dao objects. 
	/// </summary>
	[Serializable()]
	public class DAOFactory
	{
		/// <summary>
		/// CTor
		/// </summary>
		private DAOFactory()
		{
		}

		#region Class Factory Methods
		/// <summary>
		/// Creates a new KentalDAO object.
		/// </summary>
		/// <returns>A newly initialized KentalDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmKentallen.DaoClasses.KentalDAO CreateKentalDAO()
		{
			return new Renneno.RnB.OrmKentallen.DaoClasses.KentalDAO();
		}
		
		/// <summary>
		/// Creates a new KentalGroepDAO object.
		/// </summary>
		/// <returns>A newly initialized KentalGroepDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmKentallen.DaoClasses.KentalGroepDAO CreateKentalGroepDAO()
		{
			return new Renneno.RnB.OrmKentallen.DaoClasses.KentalGroepDAO();
		}
		
		/// <summary>
		/// Creates a new RnBsettingDAO object.
		/// </summary>
		/// <returns>A newly initialized RnBsettingDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmKentallen.DaoClasses.RnBsettingDAO CreateRnBsettingDAO()
		{
			return new Renneno.RnB.OrmKentallen.DaoClasses.RnBsettingDAO();
		}
		
		/// <summary>
		/// Creates a new TypedListDAO object.
		/// </summary>
		/// <returns>A newly initialized TypedListDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmKentallen.DaoClasses.TypedListDAO CreateTypedListDAO()
		{
			return new Renneno.RnB.OrmKentallen.DaoClasses.TypedListDAO();
		}

		#endregion
	}
}
