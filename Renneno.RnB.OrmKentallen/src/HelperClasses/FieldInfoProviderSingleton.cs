namespace Renneno.RnB.OrmKentallen.HelperClasses
{
	using System;

	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>Singleton implementation of the FieldInfoProviderCore class. This class is implemented as a fully static class wrapper around an internal instance of 
	/// FieldInfoProviderCore. This way the FieldInfoProviderCore class can be inherited, which isn't possible with a static class.</summary>
	internal sealed class FieldInfoProviderSingleton
	{
		/// <summary>Private CTor, not accessible</summary>
		private FieldInfoProviderSingleton()
		{
		}

		/// <summary>Static CTor</summary>
		static FieldInfoProviderSingleton()
		{ }	// Explicit static constructor to tell C# compiler not to mark type as beforefieldinit

		/// <summary>private singleton core provider instance</summary>
		private static readonly SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider _providerInstance = new FieldInfoProviderCore();

		/// <summary>
		/// Gets the singleton instance of the FieldInfoProviderCore
		/// </summary>
		/// <returns>Instance of the FieldInfoProviderCore.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider GetInstance()
		{
			return _providerInstance;
		}
	}
}
