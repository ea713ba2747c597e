///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.6
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

namespace Renneno.RnB.OrmRaming.Linq
{
	/// <summary>Meta-data class for the construction of Linq queries which are to be executed using LLBLGen Pro code.</summary>
	public class LinqMetaData : ILinqMetaData
	{
		#region Class Member Declarations
		/// <summary>
		/// Null means queries run outside a transaction; the parameterless constructor leaves it
		/// null.
		/// </summary>
		private ITransaction _transactionToUse;
		private FunctionMappingStore _customFunctionMappings;
		/// <summary>
		/// The constructors never set this, so it stays null until ContextToUse is assigned.
		/// </summary>
		private Context _contextToUse;
		#endregion

		/// <summary>CTor</summary>
		public LinqMetaData() : this(null, null)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="transactionToUse">The transaction to use.</param>
		public LinqMetaData(ITransaction transactionToUse) : this(transactionToUse, null)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="transactionToUse">The transaction to use for all elements retrieved through this metadata class.</param>
		/// <param name="customFunctionMappings">The custom function mappings to use for all elements retrieved through this metadata class.</param>
		public LinqMetaData(ITransaction transactionToUse, FunctionMappingStore customFunctionMappings)
		{
			_transactionToUse = transactionToUse;
			_customFunctionMappings = customFunctionMappings;
		}
		
		/// <summary>Gets a DataSource instance for the entity type requested</summary>
		/// <param name="typeOfEntity">Member of the EntityType enum</param>
		/// <returns>DataSource instance which will act as an IQueryable&lt;T&gt; instance at runtime.</returns>
		public IDataSource GetQueryableForEntity(int typeOfEntity)
		{
			// Unknown entity type values fall through to the default case and yield null, so
			// callers must check the result.
			IDataSource toReturn = null;
			// The int is cast without validation, so a value outside the enum still compiles and
			// ends up in the default branch.
			switch((EntityType)typeOfEntity)
			{
				case EntityType.AlgInvoerItemEntity:
					// Each case calls the matching property, so it gets a fresh DataSource that
					// carries the current transaction, mappings and context.
					toReturn = this.AlgInvoerItem;
					break;
				case EntityType.AlgParticipantEntity:
					toReturn = this.AlgParticipant;
					break;
				case EntityType.FaseEntity:
					toReturn = this.Fase;
					break;
				case EntityType.InflatieEntity:
					toReturn = this.Inflatie;
					break;
				case EntityType.KostenGroepEntity:
					toReturn = this.KostenGroep;
					break;
				case EntityType.KostenPeriodeEntity:
					toReturn = this.KostenPeriode;
					break;
				case EntityType.KostenPostEntity:
					toReturn = this.KostenPost;
					break;
				case EntityType.MltekstEntity:
					toReturn = this.Mltekst;
					break;
				case EntityType.RnBsettingEntity:
					toReturn = this.RnBsetting;
					break;
				case EntityType.SettingAlgemeenEntity:
					toReturn = this.SettingAlgemeen;
					break;
				case EntityType.SettingFaseringEntity:
					toReturn = this.SettingFasering;
					break;
				case EntityType.SettingFinancieelEntity:
					toReturn = this.SettingFinancieel;
					break;
				default:
					toReturn = null;
					break;
			}
			return toReturn;
		}
		
		/// <summary>Gets the IQueryable(Of AlgInvoerItemEntity) object which can be used to execute queries which will return AlgInvoerItemEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.AlgInvoerItemEntity> AlgInvoerItem
		{
			// Every get creates a new DataSource and ElementCreator, taking a snapshot of the
			// transaction, function mappings and context as they are at that moment. Changing
			// TransactionToUse later does not affect a DataSource already obtained.
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.AlgInvoerItemEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of AlgParticipantEntity) object which can be used to execute queries which will return AlgParticipantEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.AlgParticipantEntity> AlgParticipant
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.AlgParticipantEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of FaseEntity) object which can be used to execute queries which will return FaseEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.FaseEntity> Fase
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.FaseEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of InflatieEntity) object which can be used to execute queries which will return InflatieEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.InflatieEntity> Inflatie
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.InflatieEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of KostenGroepEntity) object which can be used to execute queries which will return KostenGroepEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.KostenGroepEntity> KostenGroep
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.KostenGroepEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of KostenPeriodeEntity) object which can be used to execute queries which will return KostenPeriodeEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.KostenPeriodeEntity> KostenPeriode
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.KostenPeriodeEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of KostenPostEntity) object which can be used to execute queries which will return KostenPostEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.KostenPostEntity> KostenPost
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.KostenPostEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of MltekstEntity) object which can be used to execute queries which will return MltekstEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.MltekstEntity> Mltekst
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.MltekstEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of RnBsettingEntity) object which can be used to execute queries which will return RnBsettingEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.RnBsettingEntity> RnBsetting
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.RnBsettingEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of SettingAlgemeenEntity) object which can be used to execute queries which will return SettingAlgemeenEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity> SettingAlgemeen
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of SettingFaseringEntity) object which can be used to execute queries which will return SettingFaseringEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.SettingFaseringEntity> SettingFasering
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.SettingFaseringEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets the IQueryable(Of SettingFinancieelEntity) object which can be used to execute queries which will return SettingFinancieelEntity LLBLGen Pro Entities</summary>
		public DataSource<Renneno.RnB.OrmRaming.EntityClasses.SettingFinancieelEntity> SettingFinancieel
		{
			get { return new DataSource<Renneno.RnB.OrmRaming.EntityClasses.SettingFinancieelEntity>(  _transactionToUse, new Renneno.RnB.OrmRaming.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		
		/// <summary>Gets / sets the transaction to use for elements which are created through this class.</summary>
		public ITransaction TransactionToUse
		{
			get { return _transactionToUse; }
			// Setting this only affects DataSource instances created afterwards, because each
			// property reads the field when it builds a new one.
			set { _transactionToUse = value; }
		}

		/// <summary>Gets / sets the custom function mapping store to use for elements which are created through this class.</summary>
		public FunctionMappingStore CustomFunctionMappings
		{
			get { return _customFunctionMappings; }
			// Like the transaction, new mappings apply only to queryables requested after the
			// assignment.
			set { _customFunctionMappings = value; }
		}
		
		/// <summary>Gets / sets the context instance to use for entity fetches performed by the IQueryable instances retrieved through this class.</summary>
		public Context ContextToUse
		{
			get { return _contextToUse; }
			// Assigning a context after a DataSource was obtained does not attach it to that
			// DataSource; request the queryable again to use the new context.
			set { _contextToUse = value; }
		}
	}
}
