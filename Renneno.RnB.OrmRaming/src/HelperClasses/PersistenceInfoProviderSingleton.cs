using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming.HelperClasses
{
	/// <summary>Singleton implementation of the PersistenceInfoProvider. This class can't be inherited. </summary>
	internal sealed class PersistenceInfoProviderSingleton
	{
		/// <summary>The singleton's instance.</summary>
		private static readonly IPersistenceInfoProvider _providerInstance;
		
		/// <summary>private CTor</summary>
		private PersistenceInfoProviderSingleton()
		{
		}
		
		/// <summary>Initializes the class members</summary>
		static PersistenceInfoProviderSingleton()
		{
			// create provider instance 
			_providerInstance = new PersistenceInfoProviderCore();
		}
		
		/// <summary>Gets the singleton instance.</summary>
		/// <returns>Instance of the PersistenceInfoProvider.</returns>
		public static IPersistenceInfoProvider GetInstance()
		{
			// The instance is created once in the static constructor and never replaced, so every
			// caller gets the same provider.
			return _providerInstance;
		}
	}
}
