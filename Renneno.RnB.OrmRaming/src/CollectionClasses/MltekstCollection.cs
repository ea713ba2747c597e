using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;


using ActualType=Renneno.RnB.OrmRaming.EntityClasses.MltekstEntity;
using Renneno.RnB.Common.Interfaces;


namespace Renneno.RnB.OrmRaming.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of MltekstEntity objects.</summary>
	[Serializable]
	public class MltekstCollection : EntityCollectionBase<MltekstEntity>,
		IMlTekstCollection
	{
		/// <summary>CTor. Will create an empty collection</summary>
		public MltekstCollection() : base(new Renneno.RnB.OrmRaming.FactoryClasses.MltekstEntityFactory()) { }

		/// <summary>CTor.</summary>
		/// <param name="initialContents">A list with elements which will be put into the collection</param>
		public MltekstCollection(IList<MltekstEntity> initialContents) : base(new Renneno.RnB.OrmRaming.FactoryClasses.MltekstEntityFactory())
		{
			// Each element is added through the collection's own AddRange, so a null list is
			// handled by the base collection, not here.
			AddRange(initialContents);
		}

		/// <summary>CTor.</summary>
		/// <param name="entityFactoryToUse">Factory instance to use</param>
		public MltekstCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse) { }
		
		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MltekstCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }
	
		/// <summary>Creates the typed collection using the right factory and returns the DataTable instance filled with the data returned from the persistent medium</summary>
		/// <param name="selectFilter">Predicate for the where clause</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns></returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Page number and page size 0 mean no paging: every row that passes the filter and the
			// item limit is returned.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Creates the typed collection using the right factory and returns the DataTable instance filled with the data returned from the persistent medium</summary>
		/// <param name="selectFilter">Predicate for the where clause</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="relations">RelationCollection instance with RelationCollection objects in it which will compose the joins to be specified.</param>
		/// <returns></returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Same as the overload above, with joins; paging stays off by passing 0 for both page
			// number and page size.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>Creates the typed collection using the right factory and returns the DataTable instance filled with the data returned from the persistent medium</summary>
		/// <param name="selectFilter">Predicate for the where clause</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="relations">RelationCollection instance with RelationCollection objects in it which will compose the joins to be specified.</param>
		/// <param name="pageNumber">The page number to retrieve. PageNumber should be larger than 0. If the selection yields less pages than the page number specified, the last page will be returned.</param>
		/// <param name="pageSize">The page size of the page to retrieve. If 0 is specified here, all possible rows which conform to maxNumberOfItemsToReturn and the selectfilter will be returned, otherwise PageSize specifies the
		/// maximum amount of rows to retrieve. PageSize should be 0 or larger. </param>
		/// <returns></returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// A fresh DAO is made for each call, so this static method needs no collection
			// instance and joins no transaction of one.
			MltekstDAO dao = DAOFactory.CreateMltekstDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary>Retrieves as a scalar the result of an aggregate function, calculated over the field specified using the filter specified</summary>
		/// <returns>scalar value</returns>
		/// <remarks>Example: SELECT Avg(CustomerEntity.Age) FROM CustomerEntity</remarks>
		public Object GetScalar(MltekstFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// Passes nulls for expression, filter, relations and group by, so the aggregate runs
			// over the whole table.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}


		/// <summary>Retrieves as a scalar the result of an aggregate function, calculated over the field specified using the filter specified</summary>
		/// <remarks>Example: SELECT Avg(CustomerEntity.Age) FROM CustomerEntity WHERE..</remarks>
		/// <param name="expressionToExecute">The expression to execute</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field mentioned in the expression to execute</param>
		/// <returns>scalar value</returns>
		public Object GetScalar(MltekstFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Retrieves as a scalar the result of an aggregate function, calculated over the field specified using the filter specified</summary>
		/// <remarks>Example: SELECT Avg(CustomerEntity.Age) FROM CustomerEntity WHERE..</remarks>
		/// <param name="expressionToExecute">The expression to execute</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field mentioned in the expression to execute</param>
		/// <param name="filter">Filter to limit the resultset upon</param>
		/// <returns>scalar value</returns>
		public Object GetScalar(MltekstFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);	
		}

		/// <summary>Retrieves as a scalar the result of an aggregate function, calculated over the field specified using the filter specified</summary>
		/// <remarks>Example: SELECT Avg(CustomerEntity.Age) FROM CustomerEntity WHERE..</remarks>
		/// <param name="expressionToExecute">The expression to execute</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field mentioned in the expression to execute</param>
		/// <param name="filter">Filter to limit the resultset upon</param>
		/// <param name="groupByClause">Group by Clause </param>
		/// <returns>scalar value</returns>
		public Object GetScalar(MltekstFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Retrieves as a scalar the result of an aggregate function, calculated over the field specified using the filter specified</summary>
		/// <remarks>Example: SELECT Avg(MltekstEntity.Age) FROM MltekstEntity, CustomerEntity 
		/// WHERE MltekstEntity.id = CustomerEntity.id + ..</remarks>
		/// <param name="expressionToExecute">The expression to execute</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field mentioned in the expression to execute</param>
		/// <param name="filter">Filter to limit the resultset upon</param>
		/// <param name="relations">Related tables used in the filter</param>
		/// <returns>scalar value</returns>
		public virtual Object GetScalar(MltekstFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A single-field set is enough because an aggregate query selects one column only.
			var fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// A caller expression replaces one the field already carries, but a null argument
			// never wipes out an existing expression.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// The same rule for the aggregate: None from the caller keeps any aggregate the field
			// already has, a real one overrides it.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			MltekstDAO dao = DAOFactory.CreateMltekstDAO();
			// Unlike the static DataTable fetch, this runs inside the collection's current
			// transaction, if any.
			return dao.GetScalar(fields, Transaction, filter, relations, groupByClause);				
		}
		
		/// <summary>Creates a new Dao instance so code which is in the base collection class can still use the proper Dao and thus creating a loosely coupled 
		/// design between the Dao and this collection class</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			// Lets base collection code fetch and save through the Mltekst DAO without knowing the
			// concrete type.
			return DAOFactory.CreateMltekstDAO();
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		

		/// <summary>Gets or sets the element at the specified index as IMltekstEntity.</summary>
		public IMltekstEntity this[int i]
		{
			get
			{
				return base[i];
			}

			set
			{
				// The cast throws InvalidCastException when a different IMltekstEntity
				// implementation is assigned.
				base[i] = (MltekstEntity)value;
			}
		}


		/// <summary>Returns an enumerator that enumerates all items in this collection.</summary>
		/// <returns>An enumerator that enumerates all elements in this collection.</returns>
		public new IEnumerator<IMltekstEntity> GetEnumerator()
		{
			// Hides the base enumerator so foreach over this type yields the interface type the
			// collection exposes.
			return base.GetEnumerator();
		}

		/// <summary>Filters the elements as IMltekstEntity; the collection enumerates both MltekstEntity and IMltekstEntity, so LINQ's Where cannot choose.</summary>
		public IEnumerable<IMltekstEntity> Where(Func<IMltekstEntity, bool> predicate)
		{
			return System.Linq.Enumerable.Where(this, predicate);
		}
	}
}
