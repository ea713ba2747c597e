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
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming;

namespace Renneno.RnB.OrmRaming.FactoryClasses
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
		/// Creates a new AlgInvoerItemDAO object.
		/// </summary>
		/// <returns>A newly initialized AlgInvoerItemDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.AlgInvoerItemDAO CreateAlgInvoerItemDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.AlgInvoerItemDAO();
		}
		
		/// <summary>
		/// Creates a new AlgParticipantDAO object.
		/// </summary>
		/// <returns>A newly initialized AlgParticipantDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.AlgParticipantDAO CreateAlgParticipantDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.AlgParticipantDAO();
		}
		
		/// <summary>
		/// Creates a new FaseDAO object.
		/// </summary>
		/// <returns>A newly initialized FaseDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.FaseDAO CreateFaseDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.FaseDAO();
		}
		
		/// <summary>
		/// Creates a new InflatieDAO object.
		/// </summary>
		/// <returns>A newly initialized InflatieDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.InflatieDAO CreateInflatieDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.InflatieDAO();
		}
		
		/// <summary>
		/// Creates a new KostenGroepDAO object.
		/// </summary>
		/// <returns>A newly initialized KostenGroepDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.KostenGroepDAO CreateKostenGroepDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.KostenGroepDAO();
		}
		
		/// <summary>
		/// Creates a new KostenPeriodeDAO object.
		/// </summary>
		/// <returns>A newly initialized KostenPeriodeDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.KostenPeriodeDAO CreateKostenPeriodeDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.KostenPeriodeDAO();
		}
		
		/// <summary>
		/// Creates a new KostenPostDAO object.
		/// </summary>
		/// <returns>A newly initialized KostenPostDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.KostenPostDAO CreateKostenPostDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.KostenPostDAO();
		}
		
		/// <summary>
		/// Creates a new MltekstDAO object.
		/// </summary>
		/// <returns>A newly initialized MltekstDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.MltekstDAO CreateMltekstDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.MltekstDAO();
		}
		
		/// <summary>
		/// Creates a new RnBsettingDAO object.
		/// </summary>
		/// <returns>A newly initialized RnBsettingDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.RnBsettingDAO CreateRnBsettingDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.RnBsettingDAO();
		}
		
		/// <summary>
		/// Creates a new SettingAlgemeenDAO object.
		/// </summary>
		/// <returns>A newly initialized SettingAlgemeenDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.SettingAlgemeenDAO CreateSettingAlgemeenDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.SettingAlgemeenDAO();
		}
		
		/// <summary>
		/// Creates a new SettingFaseringDAO object.
		/// </summary>
		/// <returns>A newly initialized SettingFaseringDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.SettingFaseringDAO CreateSettingFaseringDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.SettingFaseringDAO();
		}
		
		/// <summary>
		/// Creates a new SettingFinancieelDAO object.
		/// </summary>
		/// <returns>A newly initialized SettingFinancieelDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.SettingFinancieelDAO CreateSettingFinancieelDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.SettingFinancieelDAO();
		}
		
		/// <summary>
		/// Creates a new TypedListDAO object.
		/// </summary>
		/// <returns>A newly initialized TypedListDAO object.</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Renneno.RnB.OrmRaming.DaoClasses.TypedListDAO CreateTypedListDAO()
		{
			return new Renneno.RnB.OrmRaming.DaoClasses.TypedListDAO();
		}


		#endregion
	}
}
