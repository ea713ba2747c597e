using System;

namespace Renneno.RnB.OrmRaming.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of AlgParticipantEntity objects.</summary>
	[Serializable]
	public class AlgParticipantCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<Renneno.RnB.OrmRaming.EntityClasses.AlgParticipantEntity>
	{
		/// <summary>CTor. Constructs a collection capable of storing <see cref="Renneno.RnB.OrmRaming.EntityClasses.AlgParticipantEntity"/> instances.</summary>
		public AlgParticipantCollection() : base(new Renneno.RnB.OrmRaming.FactoryClasses.AlgParticipantEntityFactory())
		{
		}

		/// <summary>CTor. Constructs a collection capable of storing <see cref="Renneno.RnB.OrmRaming.EntityClasses.AlgParticipantEntity"/> instances.</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public AlgParticipantCollection(System.Collections.Generic.IList<Renneno.RnB.OrmRaming.EntityClasses.AlgParticipantEntity> initialContents) : base(new Renneno.RnB.OrmRaming.FactoryClasses.AlgParticipantEntityFactory())
		{
			this.AddRange(initialContents);
		}

		/// <summary>CTor. Constructs a collection capable of storing <see cref="Renneno.RnB.OrmRaming.EntityClasses.AlgParticipantEntity"/> instances.</summary>
		/// <param name="entityFactoryToUse">The entity factory to associate with the <see cref="SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase{TEntity}"/> instance.</param>
		public AlgParticipantCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>Protected Constructor for deserialization.</summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected AlgParticipantCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Retrieves in this collection all AlgParticipantEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/><br/><br/>
		/// This is the entity 
		/// to link with the other part of the relation, considering AlgParticipantEntity elements.<br/><br/>
		/// </param>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance)
		{
			return GetMultiManyToOne(settingAlgemeenInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Retrieves in this collection all AlgParticipantEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/><br/><br/>
		/// This is the entity 
		/// to link with the other part of the relation, considering AlgParticipantEntity elements.<br/><br/>
		/// </param>
		/// <param name="filter">Extra filter to limit the resultset, can be null.</param>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			return GetMultiManyToOne(settingAlgemeenInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary>Retrieves in this collection all AlgParticipantEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/><br/><br/>
		/// This is the entity 
		/// to link with the other part of the relation, considering AlgParticipantEntity elements.<br/><br/>
		/// </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to sort the resultset, can be null.</param>
		/// <param name="filter">Extra filter to limit the resultset, can be null.</param>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			return GetMultiManyToOne(settingAlgemeenInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary>Retrieves in this collection all AlgParticipantEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/><br/><br/>
		/// This is the entity 
		/// to link with the other part of the relation, considering AlgParticipantEntity elements.<br/><br/>
		/// </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to sort the resultset, can be null.</param>
		/// <param name="filter">Extra filter to limit the resultset, can be null.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
		{
			bool hasCallerId = false;
			hasCallerId |= (settingAlgemeenInstance != null);
			if(!hasCallerId)
			{
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}

			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			Renneno.RnB.OrmRaming.DaoClasses.AlgParticipantDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgParticipantDAO();
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, filter, settingAlgemeenInstance, pageNumber, pageSize);
		}

		/// <summary>Deletes from the database all AlgParticipantEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/>.</param>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance)
		{
			Renneno.RnB.OrmRaming.DaoClasses.AlgParticipantDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgParticipantDAO();
			return dao.DeleteMulti(this.Transaction, settingAlgemeenInstance);
		}
	
		/// <summary>Updates in the database all AlgParticipantEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/>.</param>
		/// <param name="entityWithNewValues">The entity with the new values to set in the matching entities.</param>
		public int UpdateMultiManyToOne(Renneno.RnB.OrmRaming.EntityClasses.AlgParticipantEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance)
		{
			Renneno.RnB.OrmRaming.DaoClasses.AlgParticipantDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgParticipantDAO();
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, settingAlgemeenInstance);
		}

		/// <summary>Retrieves in bulk the DataTable equivalent of the objects within the database which match the filter passed in. If no filter is specified, all objects are retrieved</summary>
		/// <param name="selectFilter">The filter to apply. When not specified or null, a full table resultset will be produced.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specification for the resultset, when not specified no ordering will be applied</param>
		/// <returns>A DataTable object containing the resultset</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}
		
		/// <summary>Retrieves in bulk the DataTable equivalent of the objects within the database which match the filter passed in. If no filter is specified, all objects are retrieved</summary>
		/// <param name="selectFilter">The filter to apply. When not specified or null, a full table resultset will be produced.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specification for the resultset, when not specified no ordering will be applied</param>
		/// <param name="relations">Extra's to join to the base filter resultset, to allow sorting on/filtering on related elements</param>
		/// <returns>A DataTable object containing the resultset</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>Retrieves in bulk the DataTable equivalent of the objects within the database which match the filter passed in. If no filter is specified, all objects are retrieved</summary>
		/// <param name="selectFilter">The filter to apply. When not specified or null, a full table resultset will be produced.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specification for the resultset, when not specified no ordering will be applied</param>
		/// <param name="relations">Extra's to join to the base filter resultset, to allow sorting on/filtering on related elements</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>A DataTable object containing the resultset</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			Renneno.RnB.OrmRaming.DaoClasses.AlgParticipantDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgParticipantDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The AlgParticipantFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The AlgParticipantFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An appliced expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		
		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The AlgParticipantFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An appliced expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <param name="filter">A predicate filter expression which will be applied to the aggregation</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The AlgParticipantFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An appliced expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <param name="filter">A predicate filter expression which will be applied to the aggregation</param>
		/// <param name="groupByClause">A GroupByCollection instance holding the expression filter for the GROUP BY statement.</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The AlgParticipantFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An applied expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <param name="filter">A predicate filter expression which will be applied to the aggregation</param>
		/// <param name="relations">RelationCollection with the relations to execute while retrieving the aggregate.</param>
		/// <param name="groupByClause">A GroupByCollection instance holding the expression filter for the GROUP BY statement.</param>
		/// <returns>the aggegrate value</returns>
		public virtual object GetScalar(Renneno.RnB.OrmRaming.AlgParticipantFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.EntityFields entityFields = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			entityFields[0] = Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			if(entityFields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				entityFields[0].ExpressionToApply = expressionToExecute;
			}
			if(entityFields[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None || aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
			{
				entityFields[0].AggregateFunctionToApply = aggregateToApply;
			}
			
			Renneno.RnB.OrmRaming.DaoClasses.AlgParticipantDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgParticipantDAO();
			return dao.GetScalar(entityFields, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates a new instance of the DAO class for the entity type of this collection</summary>
		/// <returns>Instance of the dao class for this type of collection.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			return Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgParticipantDAO();
		}

		/// <summary>Creates a new transaction object with the given isolation level and name.</summary>
		/// <returns>Instance of transaction.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}
	}
}
