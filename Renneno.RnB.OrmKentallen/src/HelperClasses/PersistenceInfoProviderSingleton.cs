namespace Renneno.RnB.OrmKentallen.HelperClasses
{
	/// <summary>Singleton implementation of the PersistenceInfoProviderCore class</summary>
	internal sealed class PersistenceInfoProviderSingleton
	{
		/// <summary>
		/// Readonly and set once in the static constructor, so all callers share one provider.
		/// </summary>
		private static readonly SD.LLBLGen.Pro.ORMSupportClasses.IPersistenceInfoProvider _providerInstance;

		// Explicit static constructor to tell C# compiler
		// not to mark type as beforefieldinit
		private PersistenceInfoProviderSingleton() { }
		
		/// <summary>
		/// Runs once per AppDomain before first use; the runtime guarantees thread-safe
		/// initialization.
		/// </summary>
		static PersistenceInfoProviderSingleton() 
		{ 
			_providerInstance = new PersistenceInfoProviderCore();
		}

		/// <summary>Method which is used to obtain a reference to the PersistenceInfoProviderCore instance. After this call you can use the
		/// object returned to construct the elementary persistence information.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPersistenceInfoProvider GetInstance() 
		{
			return _providerInstance; 
		}
	}
}
