///////////////////////////////////////////////////////////////
// This is generated code. You're not supposed to change this file, all changes will be lost. Changes which have to be made
// should be done in a partial class file for the class in this file. 
//////////////////////////////////////////////////////////////
using System.Xml.XPath;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.FactoryClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.RelationClasses;


namespace Renneno.RnB.OrmKentallen.Linq
{
	/// <summary>Meta-data class for the construction of Linq queries which are to be executed using LLBLGen Pro code.</summary>
	public class LinqMetaData: ILinqMetaData
	{
		#region Class Member Declarations
		/// <summary>
		/// This may stay null; queries then run without an explicit transaction.
		/// </summary>
		private ITransaction _transactionToUse;
		private FunctionMappingStore _customFunctionMappings;
		/// <summary>
		/// No constructor sets this, so it stays null until ContextToUse is assigned.
		/// </summary>
		private Context _contextToUse;
		#endregion

		/// <summary>CTor. Using this Linq provider without a transaction object.</summary>
		public LinqMetaData()
		{
			_transactionToUse = null;
			_customFunctionMappings = null;
		}

		/// <summary>CTor</summary>
		/// <param name="transactionToUse">Transaction to use which is passed onto the DataAccessAdapter objects constructed inside the DQE for all queries.</param>
		public LinqMetaData(ITransaction transactionToUse)
		{
			_transactionToUse = transactionToUse;
			_customFunctionMappings = null;
		}

		/// <summary>CTor</summary>
		/// <param name="transactionToUse">Transaction to use which is passed onto the DataAccessAdapter objects constructed inside the DQE for all queries.</param>
		/// <param name="customFunctionMappings">Custom function mappings gathered by the consumer of the LLBLGen Pro runtime framework</param>
		public LinqMetaData(ITransaction transactionToUse, FunctionMappingStore customFunctionMappings)
		{
			_transactionToUse = transactionToUse;
			_customFunctionMappings = customFunctionMappings;
		}

		/// <summary>Gets a IDataSource implementing object for the entity specified using the <see cref="EntityType"/> enumeration value given.</summary>
		/// <param name="typeOfEntity">The type of entity.</param>
		/// <returns>The IDataSource instance appropriate to the entity with the type specified.</returns>
		public IDataSource GetQueryableForEntity(int typeOfEntity)
		{
			// Unknown entity type values fall through to the default case and return null instead
			// of throwing.
			IDataSource toReturn = null;
			switch((EntityType)typeOfEntity)
			{
				case EntityType.KentalEntity:
					toReturn = this.Kental;
					break;
				case EntityType.KentalGroepEntity:
					toReturn = this.KentalGroep;
					break;
				case EntityType.RnBsettingEntity:
					toReturn = this.RnBsetting;
					break;
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}

		/// <summary>Gets the Linq queryable targetted at entity KentalEntity</summary>
		public DataSource<KentalEntity> Kental
		{
			// A new DataSource is created on each access and takes the current transaction,
			// mappings and context at that moment. Setting a property later only affects sources
			// created afterwards.
			get { return new DataSource<KentalEntity>(_transactionToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the Linq queryable targetted at entity KentalGroepEntity</summary>
		public DataSource<KentalGroepEntity> KentalGroep
		{
			get { return new DataSource<KentalGroepEntity>(_transactionToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Gets the Linq queryable targetted at entity RnBsettingEntity</summary>
		public DataSource<RnBsettingEntity> RnBsetting
		{
			get { return new DataSource<RnBsettingEntity>(_transactionToUse, new ElementCreator(), _customFunctionMappings, _contextToUse); }
		}

		/// <summary>Transaction object to use</summary>
		public ITransaction TransactionToUse
		{
			get { return _transactionToUse; }
			// Changing this does not update data sources that were already obtained.
			set { _transactionToUse = value; }
		}

		/// <summary>Custom Function Mappings collected by the consumer of the LLBLGen Pro runtime library</summary>
		public FunctionMappingStore CustomFunctionMappings
		{
			get { return _customFunctionMappings; }
			set { _customFunctionMappings= value; }
		}

		/// <summary>Context to use</summary>
		public Context ContextToUse
		{
			get { return _contextToUse; }
			set { _contextToUse = value; }
		}
	}
}
