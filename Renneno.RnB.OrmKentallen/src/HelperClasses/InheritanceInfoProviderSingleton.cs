///////////////////////////////////////////////////////////////
// This is generated code.
//////////////////////////////////////////////////////////////
using Renneno.RnB.OrmKentallen.FactoryClasses;


namespace Renneno.RnB.OrmKentallen.HelperClasses
{
	/// <summary>Singleton implementation of the InheritanceInfoProvider. Is used to lookup inheritance relationships and find out how entities are related with each other</summary>
	public sealed class InheritanceInfoProviderSingleton
	{
		#region Class Member Declarations
		/// <summary>
		/// Set once in the static constructor and never replaced, so every caller of GetInstance
		/// shares the same provider and its hierarchy data.
		/// </summary>
		private static readonly SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider _providerInstance;
		#endregion

		/// <summary> private CTor</summary>
		private InheritanceInfoProviderSingleton (){}

		/// <summary> Static CTor for setting up all singleton member variables</summary>
		static InheritanceInfoProviderSingleton ()
		{
			// create provider core
			_providerInstance = new InheritanceInfoProviderCore();
		}

		/// <summary>Gets the singleton instance of the InheritanceInfoProvider</summary>
		/// <returns>Instance of the InheritanceInfoProvider</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInstance()
		{
			// The CLR runs the static constructor exactly once, before this first read, so no
			// locking is needed here and the instance is never null.
			return _providerInstance;
		}
	}

	/// <summary>Singleton implementation of the InheritanceInfoProvider</summary>
	internal class InheritanceInfoProviderCore : SD.LLBLGen.Pro.ORMSupportClasses.InheritanceInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal InheritanceInfoProviderCore()
		{
			// The hierarchy store is built during construction, so the provider is complete before
			// any relation or dynamic relation asks it for inheritance info.
			Init();
		}

		/// <summary>Inits the LLBLGenProProvider instance.</summary>
		private void Init()
		{

			// The base class builds its store by asking for entity fields through GetEntityFields
			// below, so that override must work before this call returns.
			BuildHierarchyInfoStore();
		}

		/// <summary>implement the Entity Fields Factory routine</summary>
		/// <param name="entityName">Name of the entity.</param>
		/// <returns>recordset filled with fields</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore[] GetEntityFields(string entityName)
		{
			// Delegates to the field factory so inheritance lookups see the same field sets the
			// entities themselves use.
			return EntityFieldsFactory.CreateFields(entityName);
		}
	}
}
