namespace Renneno.RnB.OrmRaming.HelperClasses
{
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using Renneno.RnB.OrmRaming.FactoryClasses;

	#region Class InheritanceInfoProviderSingleton
	/// <summary>Singleton implementation of the InheritanceInfoProviderCore class. This class is implemented as a fully static class wrapper around an internal instance of 
	/// InheritanceInfoProviderCore. This way the InheritanceInfoProviderCore class can be inherited, which isn't possible with a static class.</summary>
	public sealed class InheritanceInfoProviderSingleton
	{
		/// <summary>Private CTor, not accessible</summary>
		private InheritanceInfoProviderSingleton()
		{
		}

		/// <summary>Static CTor</summary>
		static InheritanceInfoProviderSingleton()
		{ }	// Explicit static constructor to tell C# compiler not to mark type as beforefieldinit


		/// <summary>private singleton core provider instance</summary>
		private static readonly SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider _providerInstance = new InheritanceInfoProviderCore();

		/// <summary>
		/// Gets the singleton instance of the InheritanceInfoProviderCore
		/// </summary>
		/// <returns>Instance of the InheritanceInfoProviderCore.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInstance()
		{
			// The CLR creates the instance once, on first use of this type, and every caller
			// receives that same instance. FieldInfoProviderCore.Init requests it while building
			// its own structures.
			return _providerInstance;
		}
	}
	#endregion
	
	#region Class InheritanceInfoProviderCore
	/// <summary>InheritanceInfoProvider singleton implementation, which provides the info for the fields of the entities.</summary>
	internal class InheritanceInfoProviderCore : InheritanceInfoProviderBase
	{
		/// <summary>CTor</summary>
		internal InheritanceInfoProviderCore()
		{
			// The hierarchy store is built in the constructor, so it is complete before the
			// singleton is handed out.
			Init();
		}

		/// <summary>Method which initializes all the data used by this provider</summary>
		private void Init()
		{
			// Builds the store from the entity fields returned by GetEntityFields below. Those
			// fields therefore have to be creatable at construction time.
			BuildHierarchyInfoStore();
		}

		/// <summary>Gets the entity fields of the entity specified. Used internally by this provider.</summary>
		/// <param name="entityName">Entity for which to retrieve the fields</param>
		/// <returns>IEntityField2 array with the fields of the entity specified, null if the entity isn't known.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore[] GetEntityFields(string entityName)
		{
			// This is the only source of fields for building the hierarchy. The entity names
			// passed in must be ones EntityFieldsFactory knows.
			return EntityFieldsFactory.CreateFields(entityName);
		}
	}
	#endregion
}
