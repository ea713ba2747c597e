using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.RelationClasses;

namespace Renneno.RnB.OrmRaming.EntityClasses {
	#region Class KostenGroepEntity

	/// <summary>
	/// Entity class which represents the entity 'KostenGroep'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class KostenGroepEntity : CommonEntityBase, Renneno.RnB.OrmRaming.Interfaces.IKostengroepChild, 
		Renneno.RnB.Common.Interfaces.INaam, 
		Renneno.RnB.OrmRaming.Datataal.IMultilingualEntity, 
		Renneno.RnB.Common.Interfaces.IEntityExtra,
		Renneno.RnB.Common.Interfaces.ICurrentTaal,
		Renneno.RnB.OrmRaming.Interfaces.IProjectGetter,
		Renneno.RnB.Common.Interfaces.ISortNr,
		Renneno.RnB.Common.Interfaces.ISaved,
		Renneno.RnB.Common.Interfaces.INCWResult,
		Renneno.RnB.Common.Interfaces.IVergrendelbaar
		, System.Runtime.Serialization.ISerializable		{

		#region Class Member Declarations
		private Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection _kostenGroepChildren;
		private bool	_alwaysFetchKostenGroepChildren, _alreadyFetchedKostenGroepChildren;
		private Renneno.RnB.OrmRaming.CollectionClasses.KostenPostCollection _kostenPost;
		private bool	_alwaysFetchKostenPost, _alreadyFetchedKostenPost;
		private Renneno.RnB.OrmRaming.CollectionClasses.SettingAlgemeenCollection _settingAlgemeen;
		private bool	_alwaysFetchSettingAlgemeen, _alreadyFetchedSettingAlgemeen;
		private Renneno.RnB.OrmRaming.CollectionClasses.SettingFaseringCollection _settingFasering;
		private bool	_alwaysFetchSettingFasering, _alreadyFetchedSettingFasering;
		private Renneno.RnB.OrmRaming.CollectionClasses.SettingFinancieelCollection _settingFinancieel;
		private bool	_alwaysFetchSettingFinancieel, _alreadyFetchedSettingFinancieel;
		private KostenGroepEntity _kostenGroepParent;
		private bool	_alwaysFetchKostenGroepParent, _alreadyFetchedKostenGroepParent, _kostenGroepParentReturnsNewIfNotFound;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Notifies that a delete of this entity succeeded.</summary>
		public event EventHandler DeleteSucceeded;

		/// <summary>Notifies that a fetch of this entity completed.</summary>
		public event EventHandler FetchCompleted;

		#endregion

		#region Statics
		static KostenGroepEntity()
		{
			SetupCustomPropertyHashtables();
		}
		#endregion

		#region Constructors/Destructors
		/// <summary>
		/// Initializes a new instance of the <see cref="KostenGroepEntity"/> class.
		/// </summary>
		public KostenGroepEntity():base()
		{
			InitClassEmpty(null);
		}
		
		/// <summary>Initializes a new instance of the <see cref="KostenGroepEntity"/> class.</summary>
		/// <param name="kostenGroepId">PK value for KostenGroep which data should be fetched into this KostenGroep object</param>
		public KostenGroepEntity(System.Guid kostenGroepId):base()
		{
			InitClassFetch(kostenGroepId, null, null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="KostenGroepEntity"/> class.
		/// </summary>
		public KostenGroepEntity(System.Guid kostenGroepId, IPrefetchPath prefetchPathToUse):base()
		{
			InitClassFetch(kostenGroepId, null, prefetchPathToUse);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="KostenGroepEntity"/> class.
		/// </summary>
		public KostenGroepEntity(System.Guid kostenGroepId, IValidator validator):base()
		{
			InitClassFetch(kostenGroepId, validator, null);
		}

		/// <summary>
		/// Protected constructor, for use by the (de-)serialization routines.
		/// </summary>
		protected KostenGroepEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			_kostenGroepChildren = (Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection)info.GetValue("_kostenGroepChildren", typeof(Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection));
			_alwaysFetchKostenGroepChildren = info.GetBoolean("_alwaysFetchKostenGroepChildren");
			_alreadyFetchedKostenGroepChildren = info.GetBoolean("_alreadyFetchedKostenGroepChildren");

			_kostenPost = (Renneno.RnB.OrmRaming.CollectionClasses.KostenPostCollection)info.GetValue("_kostenPost", typeof(Renneno.RnB.OrmRaming.CollectionClasses.KostenPostCollection));
			_alwaysFetchKostenPost = info.GetBoolean("_alwaysFetchKostenPost");
			_alreadyFetchedKostenPost = info.GetBoolean("_alreadyFetchedKostenPost");

			_settingAlgemeen = (Renneno.RnB.OrmRaming.CollectionClasses.SettingAlgemeenCollection)info.GetValue("_settingAlgemeen", typeof(Renneno.RnB.OrmRaming.CollectionClasses.SettingAlgemeenCollection));
			_alwaysFetchSettingAlgemeen = info.GetBoolean("_alwaysFetchSettingAlgemeen");
			_alreadyFetchedSettingAlgemeen = info.GetBoolean("_alreadyFetchedSettingAlgemeen");

			_settingFasering = (Renneno.RnB.OrmRaming.CollectionClasses.SettingFaseringCollection)info.GetValue("_settingFasering", typeof(Renneno.RnB.OrmRaming.CollectionClasses.SettingFaseringCollection));
			_alwaysFetchSettingFasering = info.GetBoolean("_alwaysFetchSettingFasering");
			_alreadyFetchedSettingFasering = info.GetBoolean("_alreadyFetchedSettingFasering");

			_settingFinancieel = (Renneno.RnB.OrmRaming.CollectionClasses.SettingFinancieelCollection)info.GetValue("_settingFinancieel", typeof(Renneno.RnB.OrmRaming.CollectionClasses.SettingFinancieelCollection));
			_alwaysFetchSettingFinancieel = info.GetBoolean("_alwaysFetchSettingFinancieel");
			_alreadyFetchedSettingFinancieel = info.GetBoolean("_alreadyFetchedSettingFinancieel");
			_kostenGroepParent = (KostenGroepEntity)info.GetValue("_kostenGroepParent", typeof(KostenGroepEntity));
			if(_kostenGroepParent!=null)
			{
				// Event subscriptions are not part of the serialized data, so the handler on the
				// restored parent has to be attached again here or parent saves would go
				// unobserved.
				_kostenGroepParent.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_kostenGroepParentReturnsNewIfNotFound = info.GetBoolean("_kostenGroepParentReturnsNewIfNotFound");
			_alwaysFetchKostenGroepParent = info.GetBoolean("_alwaysFetchKostenGroepParent");
			_alreadyFetchedKostenGroepParent = info.GetBoolean("_alreadyFetchedKostenGroepParent");

			// This runs last because it needs every related member to be restored first.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		#endregion

		#region Entity Setup and Infrastructure
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Marks the related members as fetched when they were filled by reading XML.</summary>
		protected override void PostReadXmlFixups()
		{
			// An empty collection counts as not fetched, so the first access after reading XML
			// still queries the database for it.
			_alreadyFetchedKostenGroepChildren = (_kostenGroepChildren.Count > 0);
			_alreadyFetchedKostenPost = (_kostenPost.Count > 0);
			_alreadyFetchedSettingAlgemeen = (_settingAlgemeen.Count > 0);
			_alreadyFetchedSettingFasering = (_settingFasering.Count > 0);
			_alreadyFetchedSettingFinancieel = (_settingFinancieel.Count > 0);
			_alreadyFetchedKostenGroepParent = (_kostenGroepParent != null);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "KostenGroepParent":
					_alreadyFetchedKostenGroepParent = true;
					this.KostenGroepParent = (KostenGroepEntity)entity;
					break;
				case "KostenGroepChildren":
					_alreadyFetchedKostenGroepChildren = true;
					// The relation is marked as fetched even when entity is null, so an empty
					// result is not queried again.
					if(entity!=null)
					{
						this.KostenGroepChildren.Add((KostenGroepEntity)entity);
					}
					break;
				case "KostenPost":
					_alreadyFetchedKostenPost = true;
					if(entity!=null)
					{
						this.KostenPost.Add((KostenPostEntity)entity);
					}
					break;
				case "SettingAlgemeen":
					_alreadyFetchedSettingAlgemeen = true;
					if(entity!=null)
					{
						this.SettingAlgemeen.Add((SettingAlgemeenEntity)entity);
					}
					break;
				case "SettingFasering":
					_alreadyFetchedSettingFasering = true;
					if(entity!=null)
					{
						this.SettingFasering.Add((SettingFaseringEntity)entity);
					}
					break;
				case "SettingFinancieel":
					_alreadyFetchedSettingFinancieel = true;
					if(entity!=null)
					{
						this.SettingFinancieel.Add((SettingFinancieelEntity)entity);
					}
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "KostenGroepParent":
					SetupSyncKostenGroepParent(relatedEntity);
					break;
				case "KostenGroepChildren":
					_kostenGroepChildren.Add((KostenGroepEntity)relatedEntity);
					break;
				case "KostenPost":
					_kostenPost.Add((KostenPostEntity)relatedEntity);
					break;
				case "SettingAlgemeen":
					_settingAlgemeen.Add((SettingAlgemeenEntity)relatedEntity);
					break;
				case "SettingFasering":
					_settingFasering.Add((SettingFaseringEntity)relatedEntity);
					break;
				case "SettingFinancieel":
					_settingFinancieel.Add((SettingFinancieelEntity)relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity() </summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "KostenGroepParent":
					DesetupSyncKostenGroepParent(false, true);
					break;
				case "KostenGroepChildren":
					this.PerformRelatedEntityRemoval(_kostenGroepChildren, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "KostenPost":
					this.PerformRelatedEntityRemoval(_kostenPost, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "SettingAlgemeen":
					this.PerformRelatedEntityRemoval(_settingAlgemeen, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "SettingFasering":
					this.PerformRelatedEntityRemoval(_settingFasering, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "SettingFinancieel":
					this.PerformRelatedEntityRemoval(_settingFinancieel, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity. </summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// No related entity depends on this one in the sense used by the save ordering.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on. </summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			// The parent is reported as a dependency, so on a recursive save the parent is written
			// before this row, which references it through KostenGroepParentId.
			if(_kostenGroepParent!=null)
			{
				toReturn.Add(_kostenGroepParent);
			}
			return toReturn;
		}
		
		/// <summary>Gets a List of all entity collections stored as member variables in this entity.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_kostenGroepChildren);
			toReturn.Add(_kostenPost);
			toReturn.Add(_settingAlgemeen);
			toReturn.Add(_settingFasering);
			toReturn.Add(_settingFinancieel);
			return toReturn;
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenGroepId">PK value for KostenGroep which data should be fetched into this KostenGroep object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenGroepId)
		{
			return FetchUsingPK(kostenGroepId, null, null, null);
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenGroepId">PK value for KostenGroep which data should be fetched into this KostenGroep object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenGroepId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(kostenGroepId, prefetchPathToUse, null, null);
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenGroepId">PK value for KostenGroep which data should be fetched into this KostenGroep object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenGroepId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(kostenGroepId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenGroepId">PK value for KostenGroep which data should be fetched into this KostenGroep object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenGroepId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(kostenGroepId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary>Refetches the Entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.KostenGroepId, null, null, null);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(KostenGroepFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(KostenGroepFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list of all the EntityRelation objects the type of this instance has.</summary>
		/// <returns>A list of all the EntityRelation objects the type of this instance has.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new KostenGroepRelations().GetAllRelations();
		}

		/// <summary>Retrieves all related entities of type 'KostenGroepEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'KostenGroepEntity'</returns>
		public KostenGroepCollection GetMultiKostenGroepChildren(bool forceFetch)
		{
			return GetMultiKostenGroepChildren(forceFetch, _kostenGroepChildren.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities of type 'KostenGroepEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'KostenGroepEntity'</returns>
		public KostenGroepCollection GetMultiKostenGroepChildren(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiKostenGroepChildren(forceFetch, _kostenGroepChildren.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves all related entities of type 'KostenGroepEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public KostenGroepCollection GetMultiKostenGroepChildren(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiKostenGroepChildren(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities of type 'KostenGroepEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual KostenGroepCollection GetMultiKostenGroepChildren(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedKostenGroepChildren || forceFetch || _alwaysFetchKostenGroepChildren) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction && !_kostenGroepChildren.ParticipatesInTransaction)
				{
					this.Transaction.Add(_kostenGroepChildren);
				}
				// Without forceFetch, the fetched rows are merged into the existing collection, so
				// entities added in memory survive. With forceFetch the collection is cleared
				// first.
				_kostenGroepChildren.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_kostenGroepChildren.EntityFactoryToUse = entityFactoryToUse;
				}
				_kostenGroepChildren.GetMultiManyToOne(this, filter);
				// This is reset straight after the fetch so that a later forced fetch on the same
				// collection still clears it.
				_kostenGroepChildren.SuppressClearInGetMulti=false;
				_alreadyFetchedKostenGroepChildren = true;
			}
			return _kostenGroepChildren;
		}

		/// <summary> Sets the collection parameters for the collection for 'KostenGroepChildren'. These settings will be taken into account
		/// when the property KostenGroepChildren is requested or GetMultiKostenGroepChildren is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersKostenGroepChildren(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_kostenGroepChildren.SortClauses=sortClauses;
			_kostenGroepChildren.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves all related entities of type 'KostenPostEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'KostenPostEntity'</returns>
		public KostenPostCollection GetMultiKostenPost(bool forceFetch)
		{
			return GetMultiKostenPost(forceFetch, _kostenPost.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities of type 'KostenPostEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'KostenPostEntity'</returns>
		public KostenPostCollection GetMultiKostenPost(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiKostenPost(forceFetch, _kostenPost.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves all related entities of type 'KostenPostEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public KostenPostCollection GetMultiKostenPost(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiKostenPost(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities of type 'KostenPostEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual KostenPostCollection GetMultiKostenPost(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedKostenPost || forceFetch || _alwaysFetchKostenPost) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction && !_kostenPost.ParticipatesInTransaction)
				{
					this.Transaction.Add(_kostenPost);
				}
				_kostenPost.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_kostenPost.EntityFactoryToUse = entityFactoryToUse;
				}
				_kostenPost.GetMultiManyToOne(this, filter);
				_kostenPost.SuppressClearInGetMulti=false;
				_alreadyFetchedKostenPost = true;
			}
			return _kostenPost;
		}

		/// <summary> Sets the collection parameters for the collection for 'KostenPost'. These settings will be taken into account
		/// when the property KostenPost is requested or GetMultiKostenPost is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersKostenPost(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_kostenPost.SortClauses=sortClauses;
			_kostenPost.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves all related entities of type 'SettingAlgemeenEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'SettingAlgemeenEntity'</returns>
		public SettingAlgemeenCollection GetMultiSettingAlgemeen(bool forceFetch)
		{
			return GetMultiSettingAlgemeen(forceFetch, _settingAlgemeen.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities of type 'SettingAlgemeenEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'SettingAlgemeenEntity'</returns>
		public SettingAlgemeenCollection GetMultiSettingAlgemeen(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiSettingAlgemeen(forceFetch, _settingAlgemeen.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves all related entities of type 'SettingAlgemeenEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public SettingAlgemeenCollection GetMultiSettingAlgemeen(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiSettingAlgemeen(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities of type 'SettingAlgemeenEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual SettingAlgemeenCollection GetMultiSettingAlgemeen(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedSettingAlgemeen || forceFetch || _alwaysFetchSettingAlgemeen) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction && !_settingAlgemeen.ParticipatesInTransaction)
				{
					this.Transaction.Add(_settingAlgemeen);
				}
				_settingAlgemeen.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_settingAlgemeen.EntityFactoryToUse = entityFactoryToUse;
				}
				_settingAlgemeen.GetMultiManyToOne(this, filter);
				_settingAlgemeen.SuppressClearInGetMulti=false;
				_alreadyFetchedSettingAlgemeen = true;
			}
			return _settingAlgemeen;
		}

		/// <summary> Sets the collection parameters for the collection for 'SettingAlgemeen'. These settings will be taken into account
		/// when the property SettingAlgemeen is requested or GetMultiSettingAlgemeen is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersSettingAlgemeen(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_settingAlgemeen.SortClauses=sortClauses;
			_settingAlgemeen.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves all related entities of type 'SettingFaseringEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'SettingFaseringEntity'</returns>
		public SettingFaseringCollection GetMultiSettingFasering(bool forceFetch)
		{
			return GetMultiSettingFasering(forceFetch, _settingFasering.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities of type 'SettingFaseringEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'SettingFaseringEntity'</returns>
		public SettingFaseringCollection GetMultiSettingFasering(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiSettingFasering(forceFetch, _settingFasering.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves all related entities of type 'SettingFaseringEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public SettingFaseringCollection GetMultiSettingFasering(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiSettingFasering(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities of type 'SettingFaseringEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual SettingFaseringCollection GetMultiSettingFasering(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedSettingFasering || forceFetch || _alwaysFetchSettingFasering) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction && !_settingFasering.ParticipatesInTransaction)
				{
					this.Transaction.Add(_settingFasering);
				}
				_settingFasering.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_settingFasering.EntityFactoryToUse = entityFactoryToUse;
				}
				_settingFasering.GetMultiManyToOne(this, filter);
				_settingFasering.SuppressClearInGetMulti=false;
				_alreadyFetchedSettingFasering = true;
			}
			return _settingFasering;
		}

		/// <summary> Sets the collection parameters for the collection for 'SettingFasering'. These settings will be taken into account
		/// when the property SettingFasering is requested or GetMultiSettingFasering is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersSettingFasering(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_settingFasering.SortClauses=sortClauses;
			_settingFasering.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves all related entities of type 'SettingFinancieelEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'SettingFinancieelEntity'</returns>
		public SettingFinancieelCollection GetMultiSettingFinancieel(bool forceFetch)
		{
			return GetMultiSettingFinancieel(forceFetch, _settingFinancieel.EntityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities of type 'SettingFinancieelEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'SettingFinancieelEntity'</returns>
		public SettingFinancieelCollection GetMultiSettingFinancieel(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiSettingFinancieel(forceFetch, _settingFinancieel.EntityFactoryToUse, filter);
		}

		/// <summary>Retrieves all related entities of type 'SettingFinancieelEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public SettingFinancieelCollection GetMultiSettingFinancieel(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiSettingFinancieel(forceFetch, entityFactoryToUse, null);
		}

		/// <summary>Retrieves all related entities of type 'SettingFinancieelEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual SettingFinancieelCollection GetMultiSettingFinancieel(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedSettingFinancieel || forceFetch || _alwaysFetchSettingFinancieel) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction && !_settingFinancieel.ParticipatesInTransaction)
				{
					this.Transaction.Add(_settingFinancieel);
				}
				_settingFinancieel.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_settingFinancieel.EntityFactoryToUse = entityFactoryToUse;
				}
				_settingFinancieel.GetMultiManyToOne(this, filter);
				_settingFinancieel.SuppressClearInGetMulti=false;
				_alreadyFetchedSettingFinancieel = true;
			}
			return _settingFinancieel;
		}

		/// <summary> Sets the collection parameters for the collection for 'SettingFinancieel'. These settings will be taken into account
		/// when the property SettingFinancieel is requested or GetMultiSettingFinancieel is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersSettingFinancieel(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_settingFinancieel.SortClauses=sortClauses;
			_settingFinancieel.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary>Retrieves the related entity of type 'KostenGroepEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'KostenGroepEntity' which is related to this entity.</returns>
		public KostenGroepEntity GetSingleKostenGroepParent()
		{
			return GetSingleKostenGroepParent(false);
		}

		/// <summary>Retrieves the related entity of type 'KostenGroepEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'KostenGroepEntity' which is related to this entity.</returns>
		public virtual KostenGroepEntity GetSingleKostenGroepParent(bool forceFetch)
		{
			if( ( !_alreadyFetchedKostenGroepParent || forceFetch || _alwaysFetchKostenGroepParent) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(Relations.KostenGroepEntityUsingKostenGroepIdKostenGroepParentId);
				KostenGroepEntity newEntity = new KostenGroepEntity();
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					// When KostenGroepParentId is null, GetValueOrDefault gives Guid.Empty, and
					// the fetch simply finds no row.
					fetchResult = newEntity.FetchUsingPK(this.KostenGroepParentId.GetValueOrDefault());
				}
				if(fetchResult)
				{
					if(this.ActiveContext!=null)
					{
						newEntity = (KostenGroepEntity)this.ActiveContext.Get(newEntity);
					}
					this.KostenGroepParent = newEntity;
				}
				else
				{
					// While ReturnsNewIfNotFound is true (the default set in InitClassMembers), a
					// missing parent comes back as an empty new entity, not null. Code that walks
					// up the tree through KostenGroepParent therefore gets an object even past the
					// root.
					if(_kostenGroepParentReturnsNewIfNotFound)
					{
						if(performLazyLoading || (_kostenGroepParent == null))
						{
							this.KostenGroepParent = newEntity;
						}
					}
					else
					{
						this.KostenGroepParent = null;
					}
				}
				// A failed fetch leaves the flag false, so the next access tries the database
				// again rather than keeping the placeholder.
				_alreadyFetchedKostenGroepParent = fetchResult;
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					// The unused placeholder is taken back out of the transaction so that it is
					// never saved.
					this.Transaction.Remove(newEntity);
				}
			}
			return _kostenGroepParent;
		}

		/// <summary>Performs the insert action of a new Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			KostenGroepDAO dao = (KostenGroepDAO)CreateDAOInstance();
			return dao.AddNew(base.Fields, base.Transaction);
		}

		/// <summary>Adds the internals to the active context. </summary>
		protected override void AddInternalsToContext()
		{
			_kostenGroepChildren.ActiveContext = this.ActiveContext;
			_kostenPost.ActiveContext = this.ActiveContext;
			_settingAlgemeen.ActiveContext = this.ActiveContext;
			_settingFasering.ActiveContext = this.ActiveContext;
			_settingFinancieel.ActiveContext = this.ActiveContext;
			if(_kostenGroepParent!=null)
			{
				_kostenGroepParent.ActiveContext = this.ActiveContext;
			}
		}

		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			KostenGroepDAO dao = (KostenGroepDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction);
		}
		
		/// <summary>Performs the update action of an existing Entity to the persistent storage.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			KostenGroepDAO dao = (KostenGroepDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);
		}
	
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			base.IsNew=true;
			base.Validator = validatorToUse;
			InitClassMembers();
			OnInitialized();
		}
		
		/// <summary>Creates entity fields object for this entity. Used in constructor to setup this entity in a polymorphic scenario.</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.KostenGroepEntity);
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction( System.Data.IsolationLevel levelOfIsolation, string name )
		{
			return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates the ITypeDefaultValue instance used to provide default values for value types which aren't of type nullable(of T)</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new Renneno.RnB.OrmRaming.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("KostenGroepParent", _kostenGroepParent);
			toReturn.Add("KostenGroepChildren", _kostenGroepChildren);
			toReturn.Add("KostenPost", _kostenPost);
			toReturn.Add("SettingAlgemeen", _settingAlgemeen);
			toReturn.Add("SettingFasering", _settingFasering);
			toReturn.Add("SettingFinancieel", _settingFinancieel);
			return toReturn;
		}

		/// <summary> Initializes the the entity and fetches the data related to the entity in this entity.</summary>
		/// <param name="kostenGroepId">PK value for KostenGroep which data should be fetched into this KostenGroep object</param>
		/// <param name="validator">The validator object for this KostenGroepEntity</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		protected virtual void InitClassFetch(System.Guid kostenGroepId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			base.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(kostenGroepId, prefetchPathToUse, null, null);
			// If no row matches, the entity stays new but keeps the requested key, so saving it
			// would insert under that id.
			base.IsNew = !wasSuccesful;
			OnInitialized();
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			_kostenGroepChildren = new Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection(new KostenGroepEntityFactory());
			_kostenGroepChildren.SetContainingEntityInfo(this, "KostenGroepParent");
			_alwaysFetchKostenGroepChildren = false;
			_alreadyFetchedKostenGroepChildren = false;
			_kostenPost = new Renneno.RnB.OrmRaming.CollectionClasses.KostenPostCollection(new KostenPostEntityFactory());
			_kostenPost.SetContainingEntityInfo(this, "KostenGroep");
			_alwaysFetchKostenPost = false;
			_alreadyFetchedKostenPost = false;
			_settingAlgemeen = new Renneno.RnB.OrmRaming.CollectionClasses.SettingAlgemeenCollection(new SettingAlgemeenEntityFactory());
			_settingAlgemeen.SetContainingEntityInfo(this, "KostenGroep");
			_alwaysFetchSettingAlgemeen = false;
			_alreadyFetchedSettingAlgemeen = false;
			_settingFasering = new Renneno.RnB.OrmRaming.CollectionClasses.SettingFaseringCollection(new SettingFaseringEntityFactory());
			_settingFasering.SetContainingEntityInfo(this, "KostenGroep");
			_alwaysFetchSettingFasering = false;
			_alreadyFetchedSettingFasering = false;
			_settingFinancieel = new Renneno.RnB.OrmRaming.CollectionClasses.SettingFinancieelCollection(new SettingFinancieelEntityFactory());
			_settingFinancieel.SetContainingEntityInfo(this, "KostenGroep");
			_alwaysFetchSettingFinancieel = false;
			_alreadyFetchedSettingFinancieel = false;
			_kostenGroepParent = null;
			_kostenGroepParentReturnsNewIfNotFound = true;
			_alwaysFetchKostenGroepParent = false;
			_alreadyFetchedKostenGroepParent = false;

			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary> Fetches the entity from the persistent storage. Fetch simply reads the entity into an EntityFields object. </summary>
		/// <param name="kostenGroepId">PK value for KostenGroep which data should be fetched into this KostenGroep object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Guid kostenGroepId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				// The primary key is written into the fields before FetchExisting because the DAO
				// reads the key from this entity's own fields.
				base.Fields[(int)KostenGroepFieldIndex.KostenGroepId].ForcedCurrentValueWrite(kostenGroepId);
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (base.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		/// <summary>Creates the DAO instance for this type</summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateKostenGroepDAO();
		}
		
		/// <summary>Creates the entity factory for this type.</summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new KostenGroepEntityFactory();
		}
		#endregion

		#region Class Property Declarations
		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static KostenGroepRelations Relations
		{
			get	{ return new KostenGroepRelations(); }
		}
		
		/// <summary>The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'KostenGroep' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathKostenGroepChildren
		{
			get { return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection(), (IEntityRelation)GetRelationsForField("KostenGroepChildren")[0], (int)EntityType.KostenGroepEntity, (int)EntityType.KostenGroepEntity, 0, null, null, null, "KostenGroepChildren", RelationType.OneToMany); }
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'KostenPost' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathKostenPost
		{
			get { return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.KostenPostCollection(), (IEntityRelation)GetRelationsForField("KostenPost")[0], (int)EntityType.KostenGroepEntity, (int)EntityType.KostenPostEntity, 0, null, null, null, "KostenPost", RelationType.OneToMany); }
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'SettingAlgemeen' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathSettingAlgemeen
		{
			get { return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.SettingAlgemeenCollection(), (IEntityRelation)GetRelationsForField("SettingAlgemeen")[0], (int)EntityType.KostenGroepEntity, (int)EntityType.SettingAlgemeenEntity, 0, null, null, null, "SettingAlgemeen", RelationType.OneToMany); }
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'SettingFasering' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathSettingFasering
		{
			get { return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.SettingFaseringCollection(), (IEntityRelation)GetRelationsForField("SettingFasering")[0], (int)EntityType.KostenGroepEntity, (int)EntityType.SettingFaseringEntity, 0, null, null, null, "SettingFasering", RelationType.OneToMany); }
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'SettingFinancieel' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathSettingFinancieel
		{
			get { return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.SettingFinancieelCollection(), (IEntityRelation)GetRelationsForField("SettingFinancieel")[0], (int)EntityType.KostenGroepEntity, (int)EntityType.SettingFinancieelEntity, 0, null, null, null, "SettingFinancieel", RelationType.OneToMany); }
		}

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'KostenGroep' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathKostenGroepParent
		{
			get { return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection(), (IEntityRelation)GetRelationsForField("KostenGroepParent")[0], (int)EntityType.KostenGroepEntity, (int)EntityType.KostenGroepEntity, 0, null, null, null, "KostenGroepParent", RelationType.ManyToOne); }
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find persistence info for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "KostenGroepEntity";}
		}

		/// <summary>The custom properties for the type of this entity instance.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}

		/// <summary>The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>The custom properties for the fields of the type of this entity instance. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'KostenGroep.KostenGroepChildren - KostenGroep.KostenGroepParent (m:1)'</summary>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection KostenGroepChildren
		{
			get	{ return GetMultiKostenGroepChildren(false); }
		}

		/// <summary>Gets / sets a value indicating whether the (lazy loading) relation 'KostenGroepChildren' should always be fetched when this entity is fetched (not only when it's not already loaded).</summary>
		[Browsable(false)]
		public bool AlwaysFetchKostenGroepChildren
		{
			get	{ return _alwaysFetchKostenGroepChildren; }
			set	{ _alwaysFetchKostenGroepChildren = value; }
		}

		/// <summary>Gets / sets value indicating whether the (lazy loadable) relation 'KostenGroepChildren' is already fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKostenGroepChildren
		{
			get { return _alreadyFetchedKostenGroepChildren;}
			set 
			{
				// Setting the flag from true to false also empties the collection, so the next
				// access reloads it from the database.
				if(_alreadyFetchedKostenGroepChildren && !value && (_kostenGroepChildren != null))
				{
					_kostenGroepChildren.Clear();
				}
				_alreadyFetchedKostenGroepChildren = value;
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'KostenGroep.KostenPost - KostenPost.KostenGroep (m:1)'</summary>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.KostenPostCollection KostenPost
		{
			get	{ return GetMultiKostenPost(false); }
		}

		/// <summary>Gets / sets a value indicating whether the (lazy loading) relation 'KostenPost' should always be fetched when this entity is fetched (not only when it's not already loaded).</summary>
		[Browsable(false)]
		public bool AlwaysFetchKostenPost
		{
			get	{ return _alwaysFetchKostenPost; }
			set	{ _alwaysFetchKostenPost = value; }
		}

		/// <summary>Gets / sets value indicating whether the (lazy loadable) relation 'KostenPost' is already fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKostenPost
		{
			get { return _alreadyFetchedKostenPost;}
			set 
			{
				if(_alreadyFetchedKostenPost && !value && (_kostenPost != null))
				{
					_kostenPost.Clear();
				}
				_alreadyFetchedKostenPost = value;
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'KostenGroep.SettingAlgemeen - SettingAlgemeen.KostenGroep (m:1)'</summary>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.SettingAlgemeenCollection SettingAlgemeen
		{
			get	{ return GetMultiSettingAlgemeen(false); }
		}

		/// <summary>Gets / sets a value indicating whether the (lazy loading) relation 'SettingAlgemeen' should always be fetched when this entity is fetched (not only when it's not already loaded).</summary>
		[Browsable(false)]
		public bool AlwaysFetchSettingAlgemeen
		{
			get	{ return _alwaysFetchSettingAlgemeen; }
			set	{ _alwaysFetchSettingAlgemeen = value; }
		}

		/// <summary>Gets / sets value indicating whether the (lazy loadable) relation 'SettingAlgemeen' is already fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedSettingAlgemeen
		{
			get { return _alreadyFetchedSettingAlgemeen;}
			set 
			{
				if(_alreadyFetchedSettingAlgemeen && !value && (_settingAlgemeen != null))
				{
					_settingAlgemeen.Clear();
				}
				_alreadyFetchedSettingAlgemeen = value;
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'KostenGroep.SettingFasering - SettingFasering.KostenGroep (m:1)'</summary>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.SettingFaseringCollection SettingFasering
		{
			get	{ return GetMultiSettingFasering(false); }
		}

		/// <summary>Gets / sets a value indicating whether the (lazy loading) relation 'SettingFasering' should always be fetched when this entity is fetched (not only when it's not already loaded).</summary>
		[Browsable(false)]
		public bool AlwaysFetchSettingFasering
		{
			get	{ return _alwaysFetchSettingFasering; }
			set	{ _alwaysFetchSettingFasering = value; }
		}

		/// <summary>Gets / sets value indicating whether the (lazy loadable) relation 'SettingFasering' is already fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedSettingFasering
		{
			get { return _alreadyFetchedSettingFasering;}
			set 
			{
				if(_alreadyFetchedSettingFasering && !value && (_settingFasering != null))
				{
					_settingFasering.Clear();
				}
				_alreadyFetchedSettingFasering = value;
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'KostenGroep.SettingFinancieel - SettingFinancieel.KostenGroep (m:1)'</summary>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.SettingFinancieelCollection SettingFinancieel
		{
			get	{ return GetMultiSettingFinancieel(false); }
		}

		/// <summary>Gets / sets a value indicating whether the (lazy loading) relation 'SettingFinancieel' should always be fetched when this entity is fetched (not only when it's not already loaded).</summary>
		[Browsable(false)]
		public bool AlwaysFetchSettingFinancieel
		{
			get	{ return _alwaysFetchSettingFinancieel; }
			set	{ _alwaysFetchSettingFinancieel = value; }
		}

		/// <summary>Gets / sets value indicating whether the (lazy loadable) relation 'SettingFinancieel' is already fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedSettingFinancieel
		{
			get { return _alreadyFetchedSettingFinancieel;}
			set 
			{
				if(_alreadyFetchedSettingFinancieel && !value && (_settingFinancieel != null))
				{
					_settingFinancieel.Clear();
				}
				_alreadyFetchedSettingFinancieel = value;
			}
		}

		/// <summary>Represents the navigator which is mapped onto the association 'KostenGroep.KostenGroepParent - KostenGroep.KostenGroepChildren (1:m)'</summary>
		[Browsable(false)]
		public virtual KostenGroepEntity KostenGroepParent
		{
			get	{ return GetSingleKostenGroepParent(false); }
			set 
			{ 
				if(this.IsDeserializing)
				{
					// During deserialization only the local link is restored. Going through the
					// parent's SetRelatedEntity would add this entity to the parent's children a
					// second time.
					SetupSyncKostenGroepParent(value);
				}
				else
				{
					if(value==null)
					{
						if(_kostenGroepParent != null)
						{
							_kostenGroepParent.UnsetRelatedEntity(this, "KostenGroepChildren");
						}
					}
					else
					{
						if(_kostenGroepParent!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "KostenGroepChildren");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the (lazy loading) relation 'KostenGroepParent' should always be fetched when this entity is fetched (not only when it's not already loaded).</summary>
		[Browsable(false)]
		public bool AlwaysFetchKostenGroepParent
		{
			get	{ return _alwaysFetchKostenGroepParent; }
			set	{ _alwaysFetchKostenGroepParent = value; }
		}

		/// <summary>Gets / sets value indicating whether the (lazy loadable) relation 'KostenGroepParent' is already fetched.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKostenGroepParent
		{
			get { return _alreadyFetchedKostenGroepParent;}
			set 
			{
				// Resetting the flag also unlinks the cached parent through the property setter,
				// so the parent's children collection is updated as well.
				if(_alreadyFetchedKostenGroepParent && !value)
				{
					this.KostenGroepParent = null;
				}
				_alreadyFetchedKostenGroepParent = value;
			}
		}

	
		/// <summary>Gets / sets if the related entity of property KostenGroepParent will return a new instance instead of NULL, if the relatedentity isn't available. Only useful for binding scenarios.</summary>
		[Browsable(false)]
		public bool KostenGroepParentReturnsNewIfNotFound
		{
			get { return _kostenGroepParentReturnsNewIfNotFound; }
			set	{ _kostenGroepParentReturnsNewIfNotFound = value; }
		}

		/// <summary>The KostenGroepId property of the Entity KostenGroep<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenGroep"."KostenGroepId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Guid KostenGroepId
		{
			get { return (System.Guid)GetValue((int)KostenGroepFieldIndex.KostenGroepId, true); }
			set { SetValue((int)KostenGroepFieldIndex.KostenGroepId, value, true); }
		}
		/// <summary>The KostenGroepType property of the Entity KostenGroep<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenGroep"."KostenGroepType".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 KostenGroepType
		{
			get { return (System.Int32)GetValue((int)KostenGroepFieldIndex.KostenGroepType, true); }
			set { SetValue((int)KostenGroepFieldIndex.KostenGroepType, value, true); }
		}
		/// <summary>The KostenGroepParentId property of the Entity KostenGroep<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenGroep"."KostenGroepParentId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual System.Nullable<System.Guid> KostenGroepParentId
		{
			get { return (System.Nullable<System.Guid>)GetValue((int)KostenGroepFieldIndex.KostenGroepParentId, false); }
			set	{ SetValue((int)KostenGroepFieldIndex.KostenGroepParentId, value, true); }
		}
		/// <summary>The SortNr property of the Entity KostenGroep<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenGroep"."SortNr".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 SortNr
		{
			get { return (System.Int32)GetValue((int)KostenGroepFieldIndex.SortNr, true); }
			set { SetValue((int)KostenGroepFieldIndex.SortNr, value, true); }
		}
		/// <summary>The Saved property of the Entity KostenGroep<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenGroep"."Saved".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime Saved
		{
			get { return (System.DateTime)GetValue((int)KostenGroepFieldIndex.Saved, true); }
			set { SetValue((int)KostenGroepFieldIndex.Saved, value, true); }
		}
		/// <summary>The Geopend property of the Entity KostenGroep<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenGroep"."Geopend".<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual System.Nullable<System.DateTime> Geopend
		{
			get { return (System.Nullable<System.DateTime>)GetValue((int)KostenGroepFieldIndex.Geopend, false); }
			set	{ SetValue((int)KostenGroepFieldIndex.Geopend, value, true); }
		}
		/// <summary>The PasswordHash property of the Entity KostenGroep<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenGroep"."PasswordHash".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 128.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String PasswordHash
		{
			get { return (System.String)GetValue((int)KostenGroepFieldIndex.PasswordHash, true); }
			set { SetValue((int)KostenGroepFieldIndex.PasswordHash, value, true); }
		}
		/// <summary>The Talen property of the Entity KostenGroep<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenGroep"."Talen".<br/>Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 50.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String Talen
		{
			get { return (System.String)GetValue((int)KostenGroepFieldIndex.Talen, true); }
			set { SetValue((int)KostenGroepFieldIndex.Talen, value, true); }
		}

		/// <summary> Removes the sync logic for member KostenGroepParent</summary>
		private void DesetupSyncKostenGroepParent(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _kostenGroepParent, new PropertyChangedEventHandler( OnKostenGroepParentPropertyChanged ), "KostenGroepParent", Relations.KostenGroepEntityUsingKostenGroepIdKostenGroepParentId, true, signalRelatedEntity, "KostenGroepChildren", resetFKFields, new int[] { (int)KostenGroepFieldIndex.KostenGroepParentId } );		
			_kostenGroepParent = null;
		}

		/// <summary> setups the sync logic for member _kostenGroepParent</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncKostenGroepParent(IEntity relatedEntity)
		{
			// If the same instance is set again, nothing is rewired.
			if(_kostenGroepParent != relatedEntity)
			{
				// The old parent is detached and the foreign key is reset before the new parent is
				// attached.
				DesetupSyncKostenGroepParent(true, true);
				_kostenGroepParent = (KostenGroepEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _kostenGroepParent, new PropertyChangedEventHandler( OnKostenGroepParentPropertyChanged ), "KostenGroepParent", Relations.KostenGroepEntityUsingKostenGroepIdKostenGroepParentId, true, ref _alreadyFetchedKostenGroepParent, new string[] {  } );
			}
		}

		/// <summary>Called when a property of the referenced KostenGroepParent instance changed</summary>
		private void OnKostenGroepParentPropertyChanged( object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}
	
		/// <summary>Performs the desync setup when one or more of the fields the relation is mapped on are changed.</summary>
		/// <param name="fieldIndex">One of the fields in the field array which represent the FK the relation maps on, is changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			KostenGroepFieldIndex elementAsEnum = (KostenGroepFieldIndex)fieldIndex;
			switch(elementAsEnum)
			{
				case KostenGroepFieldIndex.KostenGroepParentId:
					// When the parent id field changes, the cached parent is dropped and marked
					// unfetched, so the next read of KostenGroepParent loads the new parent.
					DesetupSyncKostenGroepParent(true, false);
					_alreadyFetchedKostenGroepParent = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		#endregion

		#region Custom Property Hashtable Setup
		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets its own dictionary, even though all of them stay empty, so a lookup
			// by field name never misses.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KostenGroepId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KostenGroepType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KostenGroepParentId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SortNr", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Saved", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Geopend", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PasswordHash", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Talen", fieldHashtable);
		}
		#endregion

		#region Entity Relation Member Properties
		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		[Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary>Checks if this entity is a subtype (direct or further) of another entity.<br/><br/> Only useful for entities which are in an inheritance hierarchy; always returns false for
		/// elements in the hierarchy</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Returns the EntityType enum value for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)EntityType.KostenGroepEntity; }
		}

		/// <summary>Gets the corresponding relations (the same as the implemented interface methods GetRelationsForFieldOfType/GetRelationsForField)</summary>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return KostenGroepEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations this entity has, or the relations an entity has to this entity.</summary>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "KostenGroepParent":
					toReturn.Add(Relations.KostenGroepEntityUsingKostenGroepIdKostenGroepParentId);
					break;
				case "KostenGroepChildren":
					toReturn.Add(Relations.KostenGroepEntityUsingKostenGroepParentId);
					break;
				case "KostenPost":
					toReturn.Add(Relations.KostenPostEntityUsingKostenGroepId);
					break;
				case "SettingAlgemeen":
					toReturn.Add(Relations.SettingAlgemeenEntityUsingKostenGroepId);
					break;
				case "SettingFasering":
					toReturn.Add(Relations.SettingFaseringEntityUsingKostenGroepId);
					break;
				case "SettingFinancieel":
					toReturn.Add(Relations.SettingFinancieelEntityUsingKostenGroepId);
					break;
				default:
					break;
			}
			return toReturn;
		}
		#endregion

		#region ISerializable Members

		/// <summary> Serializes the related members of this entity together with the base entity data.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Once this entity is marked for deletion, its related collections and its parent are
			// written as null, so only the entity's own data is carried in the serialized graph.
			info.AddValue("_kostenGroepChildren", (!this.MarkedForDeletion?_kostenGroepChildren:null));
			info.AddValue("_alwaysFetchKostenGroepChildren", _alwaysFetchKostenGroepChildren);
			info.AddValue("_alreadyFetchedKostenGroepChildren", _alreadyFetchedKostenGroepChildren);
			info.AddValue("_kostenPost", (!this.MarkedForDeletion?_kostenPost:null));
			info.AddValue("_alwaysFetchKostenPost", _alwaysFetchKostenPost);
			info.AddValue("_alreadyFetchedKostenPost", _alreadyFetchedKostenPost);
			info.AddValue("_settingAlgemeen", (!this.MarkedForDeletion?_settingAlgemeen:null));
			info.AddValue("_alwaysFetchSettingAlgemeen", _alwaysFetchSettingAlgemeen);
			info.AddValue("_alreadyFetchedSettingAlgemeen", _alreadyFetchedSettingAlgemeen);
			info.AddValue("_settingFasering", (!this.MarkedForDeletion?_settingFasering:null));
			info.AddValue("_alwaysFetchSettingFasering", _alwaysFetchSettingFasering);
			info.AddValue("_alreadyFetchedSettingFasering", _alreadyFetchedSettingFasering);
			info.AddValue("_settingFinancieel", (!this.MarkedForDeletion?_settingFinancieel:null));
			info.AddValue("_alwaysFetchSettingFinancieel", _alwaysFetchSettingFinancieel);
			info.AddValue("_alreadyFetchedSettingFinancieel", _alreadyFetchedSettingFinancieel);
			info.AddValue("_kostenGroepParent", (!this.MarkedForDeletion?_kostenGroepParent:null));
			info.AddValue("_kostenGroepParentReturnsNewIfNotFound", _kostenGroepParentReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchKostenGroepParent", _alwaysFetchKostenGroepParent);
			info.AddValue("_alreadyFetchedKostenGroepParent", _alreadyFetchedKostenGroepParent);
			
			base.GetObjectData(info, context);
		}
		#endregion

		#region Custom Entity code

		#region Statussen

		/// <summary>
		/// Geeft aan of de vergrendeling voor deze sessie is opgeheven.
		/// </summary>
		public bool SessieOntgrendeld
        {
            get
            {
                return m_sessieOntgrendeld;
            }
            set
            {
                m_sessieOntgrendeld = value;
            }
        }
        /// <summary>
        /// This flag is kept in memory only. It is not a mapped field and is not saved.
        /// </summary>
        private bool m_sessieOntgrendeld = false;

		/// <summary>
		/// Geeft aan of het project vergrendeld is.
		/// </summary>
        public bool IsVergrendeld
        {
            get
            {
                KostenGroepEntity projectEntity = GetProject();

                // Locking is decided on the project (the top group), not on this group. A project
                // counts as locked only when it has a password hash and this session has not
                // unlocked it.
                if (string.IsNullOrEmpty(projectEntity.PasswordHash))
                {
                    return false;
                }
                else
                {
                    if (projectEntity.SessieOntgrendeld)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }

		/// <summary>
		/// bepaalt of het om een project gaat
		/// </summary>
        public bool IsProject
        {
            get
            {
                // Makkelijk groups are never projects, while Complex and Geavanceerd groups always
                // are. Any other type value throws, so new enum members must be added here.
                switch (((Common.enmKostenGroepType)KostenGroepType))
                {
                    case Common.enmKostenGroepType.kostengroep:
                        return false;

                    case Common.enmKostenGroepType.projectComplex:
                    case Common.enmKostenGroepType.projectEenvoudig:
                        return true;

                    default:
                        throw new NotImplementedException();
                }
            }
        }
		#endregion

		#region Kostengroepen

		/// <summary>
		/// haalt een kostengroep naar boven toe op met de settings voor de financiele settings
		/// in complex en geavanceerd
		/// </summary>
        public SettingFinancieelEntity GetSettingFinancieel()
        {
            // Financial settings are kept only on a project. A project must have exactly one. Zero
            // or more than one throws, naming the group.
            if (this.IsProject)
            {
                switch (SettingFinancieel.Count)
                {
                    case 0:
                        throw new Common.RnBExceptionFinancieel(string.Format(Common.MUI.KostenGroepEntity_FinancieleParametersOntbreken, Naam));

                    case 1:
                        return SettingFinancieel[0];

                    default:
                        throw new Common.RnBExceptionFinancieel(string.Format(Common.MUI.KostenGroepEntity_FinancieleParametersMeerdan1, Naam));
                }
            }
            else
            {
                // A non-project group delegates to its ancestors until it reaches a project. If it
                // reaches a group without a parent id first, it throws.
                if (KostenGroepParentId != null)
                {
                    return KostenGroepParent.GetSettingFinancieel();
                }
                else
                {
                    throw new Common.RnBExceptionFinancieel(Common.MUI.KostenGroepEntity_ProjectNietGevonden);
                }

            }
        }
		/// <summary>
		/// haalt een kostengroep naar boven toe op met de settings voor de fasering
		/// </summary>
        public SettingFaseringEntity GetSettingFaseringConcreet()
        {
            switch (GetFaseringsType())
            {
                case Common.enmFaseringsType.virtueel:
                    // Inheritance needs a parent. A root group that is set to inherit throws.
                    if (KostenGroepParentId == null)
                    {
                        throw new Common.RnBExceptionOverig(string.Format(Common.MUI.KostenGroepEntity_FaseringinstellingOverervingNietMogelijk, Naam));
                    }
                    else
                    { return KostenGroepParent.GetSettingFaseringConcreet(); }

                // Both Zelf and Eigen use the group's own single setting. They differ only in how
                // AppendClone treats the cost items.
                case Common.enmFaseringsType.concreet:
                    return SettingFasering[0];

                case Common.enmFaseringsType.ongefaseerd:
                    return SettingFasering[0];
                default:
                    throw new NotImplementedException();
            }
        }
        public Common.enmFaseringsType GetFaseringsType()
        {
            Common.enmFaseringsType faseringsType = Common.enmFaseringsType.onbekend;


            // No phasing setting on a root group is an error. On a child group it means the group
            // inherits from its parent.
            if (SettingFasering.Count == 0)
            {
                if (KostenGroepParentId == null)
                {
                    throw new Common.RnBExceptionOverig(string.Format(Common.MUI.KostenGroepEntity_FaseringssettingVerplicht, Naam));
                }
                else
                {
                    faseringsType = Common.enmFaseringsType.virtueel;
                }
            }
            else if (SettingFasering.Count == 1)
            {
                // The single setting's FaseringOptie is cast straight to enmFaseringsType.
                faseringsType = (Common.enmFaseringsType)SettingFasering[0].FaseringOptie;
            }
            else
            {

                // More than one phasing setting on one group throws.
                throw new Common.RnBExceptionOverig(string.Format(Common.MUI.KostenGroepEntity_FaseringinstellingMeerDan1, Naam));
            }
            return faseringsType;
        }

        /// <summary>
        /// works recursively on all child kostenposten from this kostengroep and all its child kostengroepen
        /// to find if the kostenpost is faseafhankelijk.
        /// </summary>
        /// <param name="faseringSettingIdToCheck">the guid of the current active faesringssetting.</param>
        internal bool BevatFaseAfhankelijkeKostenposten(Guid faseringSettingIdToCheck)
        {
            //if the fasering of this folder and all above does not apply return false.
            if (GetSettingFaseringConcreet().SettingFaseringId != faseringSettingIdToCheck)
            {
                return false;
            }
            //first test if there are faseafhankelijke kostenposten
            if (KostenPost.Any(post => post.IsGefaseerd))
            {
                return true;
            }
            // Child groups are checked one by one, and Any stops at the first match.
            if (KostenGroepChildren.Any(groep => groep.BevatFaseAfhankelijkeKostenposten(faseringSettingIdToCheck)))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// counts total number of kostenposten within all kostengroepen recursively
        /// </summary>
        public int GetAllKostenpostenCount()
        {
            // The count covers this group's own cost items plus those of every descendant group.
            // Example: 3 here and children holding 2 and 4 gives 9.
            int aantal = 0;
            aantal += KostenPost.Count;
            aantal += KostenGroepChildren.Sum(groep => groep.GetAllKostenpostenCount());
            return aantal;
        }

		/// <summary>
		/// Retrieves the collection containing the kostenperiodes of the given fase from this group or any sub group.
		/// </summary>
		/// <param name="faseId">The fase id.</param>
        public Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection GetAllKostenperiodes(Guid faseId)
        {
            Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection kostenperiodes = new Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection();
            // Results are collected depth-first: this group's own periods for the given phase come
            // first, then each child subtree in order.
            foreach (var kostenPost in KostenPost)
            {
                foreach (var kostenperiode in kostenPost.KostenPeriode)
                {
                    if (kostenperiode.FaseId == faseId)
                    {
                        kostenperiodes.Add(kostenperiode);
                    }
                }
            }
            foreach (var kostengroup in KostenGroepChildren)
            {
                kostenperiodes.AddRange(kostengroup.GetAllKostenperiodes(faseId));
            }
            return kostenperiodes;
        }
        /// <summary>
        /// worksrecursively on all child kostenposten from this kostengroep and all its child kostengroepen
        /// to find if the kostenpost is faseafhankelijk.
        /// </summary>
        public bool BevatFaseAfhankelijkeKostenposten()
        {
            return BevatFaseAfhankelijkeKostenposten(this.GetSettingFaseringConcreet().SettingFaseringId);
        }
        #endregion

		/// <summary>
		/// geeft een definitie van de kostengroep terug
		/// (ivm debug)
		/// </summary>
		public override string ToString()
		{
	      return GetFullName();
		}
        public KostenGroepEntity KostenGroep
        {
            get
            {
                return KostenGroepParent;
            }
        }
		/// <summary>
		/// geeft terug met welke diepte er kon worden bereikt
		/// </summary>
        public int GetSubChildrenDiepte()
        {

            // A group without children gives 0, a group with only leaf children gives 1, and one
            // more level of grandchildren gives 2.
            int maxDiepte = 0;
            for (int t = 0; t < KostenGroepChildren.Count; t++)
            {
                int diepte = KostenGroepChildren[t].GetSubChildrenDiepte() + 1;
                if (diepte > maxDiepte)
                {
                    maxDiepte = diepte;

                }
            }
            return maxDiepte;
        }


		/// <summary>
		/// Attention!  The doubles are also accounted for multiple times since this function is recursive. Its not possible to compile a
		/// flat list of descendants with no duplicates in a top-down manner unless all is already in memory.
		/// </summary>
        public List<KostenGroepEntity> GetAllDescendantKostengroepen()
        {
            List<KostenGroepEntity> lst = new List<KostenGroepEntity>();
            AppendAllDescendantKostengroepen(lst);

            return lst;

        }
        private void AppendAllDescendantKostengroepen(List<KostenGroepEntity> lst)
        {
            // Descendants are added in pre-order, with each child placed just before its own
            // descendants.
            for (int t = 0; t < KostenGroepChildren.Count; t++)
            {
                lst.Add(KostenGroepChildren[t]);
                KostenGroepChildren[t].AppendAllDescendantKostengroepen(lst);
            }
        }
		/// <summary>
		/// combineert tot ergens
		/// </summary>
		/// <param name="kostengroepParent"></param>
        public int GetAfstandTotAanParent(KostenGroepEntity kostengroepParent)
        {
            int afstand = 0;
            KostenGroepEntity parent = this;
            // Precondition: kostengroepParent must be this group or one of its ancestors. The
            // count is the number of steps upward, so a direct parent gives 1 and this group gives
            // 0.
            while (parent != kostengroepParent)
            {
                afstand++;
                parent = parent.KostenGroepParent;

            }
            return afstand;
        }
		/// <summary>
		/// combineert tot een project
		/// </summary>
        public int GetAfstandTotAanProjectniveau()
        {
            int afstand = 0;
            KostenGroepEntity curr = this;
            // The count is the number of steps upward to the nearest project, so a project itself
            // gives 0.
            while (!curr.IsProject)
            {
                afstand++;
                curr = curr.KostenGroepParent;
            }
            return afstand;
        }

		/// <summary>
		/// geeft de volledige naam van de kostengroep inclusief ouder-data
		/// </summary>
        public string GetFullName()
        {
            if (KostenGroepParentId == null)
            {
                return Naam;
            }
            else
            {
                StringBuilder volledig = new StringBuilder();

                KostenGroepEntity huidige = this;
                while (true)
                {
                    // Each level puts " > " and its name in front. For a parent "A" and child "B"
                    // this builds " > A > B", and Substring(3) removes the leading separator to
                    // give "A > B".
                    volledig.Insert(0, huidige.Naam);
                    volledig.Insert(0, " > ");

                    if (huidige.KostenGroepParentId == null)
                    {
                        break;
                    }
                    huidige = huidige.KostenGroepParent;
                }
                return volledig.ToString().Substring(3);
            }
        }

		/// <summary>
		/// tbv edit-mode
		/// </summary>
		public void MarkeerTreeAsNew()
		{
			// Setting both the fields and the entity dirty, together with IsNew, makes the next
			// save insert this group again rather than update it.
			Fields.IsDirty = true;
			this.IsDirty = true;
			this.IsNew = true;
			for (int settingFins = 0; settingFins < SettingFinancieel.Count; settingFins++)
			{
				SettingFinancieel[settingFins].MarkeerTreeAsNew();

			}
			for (int settingAlgs = 0; settingAlgs < SettingAlgemeen.Count; settingAlgs++)
			{
				SettingAlgemeen[settingAlgs].MarkeerTreeAsNew();

			}
			for (int post = 0; post < KostenPost.Count; post++)
			{
				KostenPost[post].MarkeerTreeAsNew();

			}
			for (int fas = 0; fas < SettingFasering.Count; fas++)
			{
				SettingFasering[fas].MarkeerTreeAsNew();
			}

			// Every field is marked changed so that the insert writes all columns, not only the
			// ones that were edited.
			for (int t = 0; t < Fields.Count; t++)
			{
				Fields[t].IsChanged = true;
			}

			for (int post = 0; post < KostenPost.Count; post++)
			{
				KostenPost[post].MarkeerTreeAsNew();

			}
			for (int kostengroep = 0; kostengroep < KostenGroepChildren.Count; kostengroep++)
			{
				// The marking is applied recursively to the whole subtree.
				KostenGroepChildren[kostengroep].MarkeerTreeAsNew();

			}
			ORMExtensionMethods.DoExtraMarkeerTreeAsNew(this);
		}

		/// <summary>
		/// tbv edit-mode
		/// </summary>
		/// <param name="targetParentKostenGroep"></param>
		/// <param name="addCopySuffixToName"></param>
		public KostenGroepEntity AppendClone(KostenGroepEntity targetParentKostenGroep, bool addCopySuffixToName)
		{
			Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection originalTotaalFaseCollection = null;

			KostenGroepEntity kopie = new KostenGroepEntity();
			// The copy takes over all field values as dirty, including KostenGroepParentId, and
			// then gets a fresh primary key so it is inserted as a new row.
			kopie.Fields = (IEntityFields)this.Fields.CloneAsDirty();
			kopie.IsNew = true;
			kopie.KostenGroepId = System.Guid.NewGuid();

			// The extra cloning work runs before the name suffix is set, so the suffix is applied
			// on top of whatever that step copies.
			ORMExtensionMethods.DoExtraCloningWork(this, kopie);


			if (addCopySuffixToName)
			{
				kopie.MultilingualExtender.TekstSetNaamSuffix(string.Format(" ({0})", Common.MUI.kopie));
			}

			SettingFaseringEntity originalFaseringSetting = null;
			// A copy with no target parent has nothing to inherit from, so it always gets its own
			// clone of the effective phasing setting, even if the original inherited it.
			if (targetParentKostenGroep == null)
			{
				originalFaseringSetting = this.GetSettingFaseringConcreet().GetClone();
			}
			else
			{
				switch (this.GetFaseringsType())
				{
					case Common.enmFaseringsType.concreet:
						// A Zelf setting is copied only when the target's effective setting is a
						// different one. If it is the same, the copy shares it through
						// inheritance.
						if (targetParentKostenGroep.GetSettingFaseringConcreet().SettingFaseringId != this.GetSettingFaseringConcreet().SettingFaseringId)
						{
							originalFaseringSetting = this.GetSettingFaseringConcreet().GetClone();
						}
						break;
					case Common.enmFaseringsType.virtueel:
					case Common.enmFaseringsType.ongefaseerd:
						originalFaseringSetting = null;
						break;
					default:
						throw new NotImplementedException();
				}
			}

			if (originalFaseringSetting != null)
			{
				originalTotaalFaseCollection = originalFaseringSetting.Fase;
				// The cloned setting is re-pointed to the copy's new id before it is added.
				originalFaseringSetting.KostenGroepId = kopie.KostenGroepId;
				kopie.SettingFasering.Add(originalFaseringSetting);
			}

			for (int t = 0; t < KostenGroepChildren.Count; t++)
			{ 
				// Child groups are cloned into the copy before the copy itself is attached to the
				// target, so the subtree is complete when it is added.
				KostenGroepChildren[t].AppendClone(kopie, false); 
			}

			if (targetParentKostenGroep != null)
			{
				targetParentKostenGroep.KostenGroepChildren.Add(kopie);
			}

			Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection kopieKostenPoststaFaseCollection = null;
			// With Eigen phasing, the cost items keep their own phases, so they get no phase
			// collection to map to.
			if (this.GetFaseringsType() == Common.enmFaseringsType.ongefaseerd)
			{
				//niets aan te doen! Fase's van de post zijn leidend
				kopieKostenPoststaFaseCollection = null;
			}
			else
			{
				var huidigeFaseCollectie = kopie.GetSettingFaseringConcreet();
				// Only a setting that was just cloned has new phases that the cloned cost items
				// must point to. A setting that already exists leaves the items' phases unchanged.
				if (huidigeFaseCollectie.IsNew)
				{
					kopieKostenPoststaFaseCollection = kopie.GetSettingFaseringConcreet().Fase;
				}
				else
				//geen nieuwe FaseringSetting, dus er treedt biij het kopieren van bovenstaande settingen geen wijzing op
				{
					kopieKostenPoststaFaseCollection = null;
				}
			}

			for (int t = 0; t < KostenPost.Count; t++)
			{
				var kpc = KostenPost[t].GetClone(kopieKostenPoststaFaseCollection, false);
				kpc.KostenGroepId = kopie.KostenGroepId;
				kopie.KostenPost.Add(kpc);
			}


			// Formula ids are updated only after every cost item has been cloned, because a
			// formula can refer to sibling items in the same group.
			foreach (KostenPostEntity kostenPost in kopie.KostenPost.GetKostenPostenByType(Common.enmKostenpostType.aggregatiePost))
			{
				kostenPost.UpdateClonedIdsInFormula();
			}

			// Financial and general settings are cloned after the cost items and bound to the
			// copy's new id.
			for (int t = 0; t < SettingFinancieel.Count; t++)
			{
				var sf = SettingFinancieel[t].GetClone();
				sf.KostenGroepId = kopie.KostenGroepId;
				kopie.SettingFinancieel.Add(sf);
			}

			for (int t = 0; t < SettingAlgemeen.Count; t++)
			{
				var sa = SettingAlgemeen[t].GetClone();
				sa.KostenGroepId = kopie.KostenGroepId;
				kopie.SettingAlgemeen.Add(sa);
			}

			// When targetParentKostenGroep is null, the copy returned is not attached to any tree.
			return kopie;

		}

		public string UserFriendlyTypeName
		{
			get
			{
				if (IsProject)
				{
					return Common.MUI.Raming;
				}
				else
				{
					return Common.MUI.Kostengroep;
				}
			}
		}
		public KostenGroepEntity GetProject()
		{
			if (this.IsProject)
			{
				return this;
			}
			else
			{
				// A non-project group walks upward recursively until it reaches a project.
				return KostenGroepParent.GetProject();
			}
		}
		/// <summary>
		/// indicator hoe er berekend moest worden
		/// </summary>
		public Common.enmNCWcalcResultType NcwCalcResultTypeST
		{
			get
			{
				return Common.Utils.GetNcwCalcResultType(KostenGroepChildren,KostenPost);
			}
		}

		/// <summary>
		/// Id van de lopende NCW-berekening.
		/// </summary>
		public Guid? NcwRunId
		{
			get { return m_ncwRunId; }
			set { m_ncwRunId = value; }
		}
		private Guid? m_ncwRunId;
		/// <summary>
		/// Totals are added into the ref arguments, so the caller must set them to zero first. The
		/// result is always true.
		/// </summary>
		public bool GetCashflowTotaal(double nazorgJaar, ref decimal jaarBedragPPinvoer, ref decimal jaarBedragPPjaarVanUitgave, ref decimal jaarBedragPPjaarAanvangNazorg, ref int aantalKeer)
		{

			foreach (KostenGroepEntity item in KostenGroepChildren)
			{
				item.GetCashflowTotaal(nazorgJaar, ref jaarBedragPPinvoer, ref jaarBedragPPjaarVanUitgave, ref jaarBedragPPjaarAanvangNazorg, ref aantalKeer);
			}
			foreach (KostenPostEntity item in KostenPost)
			{
				item.GetCashflowTotaal(nazorgJaar, ref jaarBedragPPinvoer, ref jaarBedragPPjaarVanUitgave, ref jaarBedragPPjaarAanvangNazorg, ref aantalKeer);
			}
			return true;


		}

		/// <summary>
		/// Returns the NCW-berekeningswaarde
		/// </summary>
		public decimal NcwcalcResult
		{
			get
			{
				decimal betrag = 0;
				// Child values are summed only when the result type is ghstNCW. Any other type
				// gives 0.
				if (NcwCalcResultTypeST == Common.enmNCWcalcResultType.calculatieSuccesvol)
				{
					foreach (KostenGroepEntity kp in KostenGroepChildren)
					{
						betrag += kp.NcwcalcResult;
					}

					foreach (KostenPostEntity kp in KostenPost)
					{
						betrag += kp.NcwcalcResult;
					}
				}
				return betrag;
			}
		}

		/// <summary>
		/// Geeft de string voor de NCW weer
		/// </summary>
		public string NCWCalcResultText
		{
			get
			{
				return Common.Utils.GetNCWCalcResultText(NcwCalcResultTypeST, NcwcalcResult);
			}
		}

		/// <summary>
		/// Geef de verhouding van deze groep relatief 
		/// </summary>
		public decimal? NcwCalcResultRel
		{
			get
			{
				decimal? d = null;
				var prj = GetProject();

				if (prj.NcwCalcResultTypeST == Common.enmNCWcalcResultType.calculatieSuccesvol)
				{
					// When the project's total is 0, the result stays null rather than dividing by
					// zero. Example: this group 25 and project 200 give 12.5.
					if (prj.NcwcalcResult != 0)
					{
						d = (NcwcalcResult / (prj.NcwcalcResult)) * 100;
					}
				}

				return d;

			}
		}

		/// <summary>
		/// Geeft de string voor de NCW weer
		/// </summary>
		public string NcwCalcResultRelText
		{
			get
			{
				if (NcwCalcResultRel != null)
				{


					// A value of 12.5 is shown as "12.5%", and a null value is shown as "- %".
					return string.Format("{0:#0.0}%", NcwCalcResultRel);
				}
				return "- %";
			}
		}

		/// <summary>
		/// Geeft aan of de kostengroep met zijn kinderen en kleinkinderen al geladen is.
		/// </summary>
		public bool IsAlGeladen
		{
			get { return m_isAlGeladen; }
			set { m_isAlGeladen = value; }
		}
		/// <summary>
		/// This flag is kept in memory only and is not mapped to a column.
		/// </summary>
		private bool m_isAlGeladen = false;

		public List<Common.enmTaalIso> GetTalenAlsList()
		{
			// A null or empty Talen gives an empty list.
			if (string.IsNullOrEmpty(Talen))
			{
				return new List<Common.enmTaalIso>();
			}
			else
			{
				// Talen holds integer enum values separated by semicolons, for example "3;1",
				// which gives [1, 3] after sorting. A non-numeric part makes int.Parse throw.
				string[] strings = Talen.Split(';');

				var ints = Array.ConvertAll(strings, str => (Common.enmTaalIso)(int.Parse(str)));
				return ints.OrderBy(i => i).ToList<Common.enmTaalIso>();
			}
		}

		public void AddTaal(Common.enmTaalIso taal)
		{
			var lst = GetTalenAlsList();
			// Duplicates are not filtered, so adding a language that is already present stores it
			// twice.
			lst.Add(taal);
			TalenUpdateFromList(lst);
		}

		public void RemoveTaal(Common.enmTaalIso taal)
		{
			var lst = GetTalenAlsList();
			// Only the first occurrence of the language is removed.
			lst.Remove(taal);
			TalenUpdateFromList(lst);
		}

		public void TalenUpdateFromList(List<Common.enmTaalIso> lst)
		{
			// Languages are written back in the order of the list, as integers joined by ";".
			Talen = string.Join(";", lst.ConvertAll<string>(enm => ((int)enm).ToString()));
		}

		#region Datataal
		private Renneno.RnB.OrmRaming.Datataal.MultilingualExtender m_multilingualExtender;

		/// <summary>
		/// Gets the multilingual extender.
		/// </summary>
		/// <value>The multilingual extender.</value>
		public Renneno.RnB.OrmRaming.Datataal.MultilingualExtender MultilingualExtender
		{
			get
			{
				// The extender is created on first use and then reused for the lifetime of the
				// entity.
				return m_multilingualExtender ?? (m_multilingualExtender = new Renneno.RnB.OrmRaming.Datataal.MultilingualExtender(this));
			}

		}

		/// <summary>
		/// Finds the entity from ML tekst.
		/// </summary>
		/// <param name="tekstId">The tekst id.</param>
		public Renneno.RnB.OrmRaming.Datataal.IMultilingualEntity FindEntityFromMLTekst(Guid tekstId)
		{
			Renneno.RnB.OrmRaming.Datataal.IMultilingualEntity searchResult = null;

			// The search order is: this group, its financial settings, its general settings, its
			// phasing settings with their phases, its cost items with their periods, and finally
			// the child groups depth-first. The first match wins, and null means no match.
			if (MultilingualExtender.HasText(tekstId))
			{
				return this;
			}

			foreach (SettingFinancieelEntity item in SettingFinancieel.Where(x => x.MultilingualExtender.HasText(tekstId)))
			{
				searchResult = item;
				break;
			}

			if (searchResult == null)
			{
				foreach (SettingAlgemeenEntity item in SettingAlgemeen.Where(x => x.MultilingualExtender.HasText(tekstId)))
				{
					searchResult = item;
					break;
				}
			}

			if (searchResult == null)
			{
				foreach (SettingFaseringEntity fixt in SettingFasering)
				{
					if (fixt.MultilingualExtender.HasText(tekstId))
					{
						searchResult = fixt;
						break;
					}
					// A match on a phase is returned at once, without checking any later settings.
					foreach (FaseEntity item in fixt.Fase.Where(y => y.MultilingualExtender.HasText(tekstId)))
					{
						return item;
					}
				}
			}


			if (searchResult == null)
			{
				foreach (KostenPostEntity kpo in KostenPost)
				{
					if (kpo.MultilingualExtender.HasText(tekstId))
					{
						searchResult = kpo;
						break;
					}
					foreach (KostenPeriodeEntity item in kpo.KostenPeriode.Where(y => y.MultilingualExtender.HasText(tekstId)))
					{
						return item;
					}
				}
			}

			if (searchResult == null)
			{
				foreach (KostenGroepEntity kgro in KostenGroepChildren)
				{
					searchResult = kgro.FindEntityFromMLTekst(tekstId);
					if (searchResult != null)
					{
						break;
					}
				}
			}
			return searchResult;

		}

		/// <summary>
		/// Voegt de ML-teksten van deze kostengroep en alle onderliggende entiteiten toe.
		/// </summary>
		/// <param name="allTeksten">De verzameling waaraan de teksten worden toegevoegd.</param>
		public void AppendAllDescendantMLTeksten(Renneno.RnB.Common.Interfaces.IMlTekstCollection allTeksten)
		{
			// Texts are appended in the same order that FindEntityFromMLTekst searches, and then
			// each child group is processed recursively.
			allTeksten.AddRange(MultilingualExtender.GetMLtekstenPartiallyNormalized());

			for (int fitx = 0; fitx < SettingFinancieel.Count; fitx++)
			{
				allTeksten.AddRange(SettingFinancieel[fitx].MultilingualExtender.GetMLtekstenPartiallyNormalized());
			}
			for (int fitx = 0; fitx < SettingAlgemeen.Count; fitx++)
			{
				allTeksten.AddRange(SettingAlgemeen[fitx].MultilingualExtender.GetMLtekstenPartiallyNormalized());
			}
			for (int fitx = 0; fitx < SettingFasering.Count; fitx++)
			{
				allTeksten.AddRange(SettingFasering[fitx].MultilingualExtender.GetMLtekstenPartiallyNormalized());
				for (int i = 0; i < SettingFasering[fitx].Fase.Count; i++)
				{
					allTeksten.AddRange(SettingFasering[fitx].Fase[i].MultilingualExtender.GetMLtekstenPartiallyNormalized());
				}
			}

			for (int i = 0; i < KostenPost.Count; i++)
			{
				allTeksten.AddRange(KostenPost[i].MultilingualExtender.GetMLtekstenPartiallyNormalized());
				for (int t = 0; t < KostenPost[i].KostenPeriode.Count; t++)
				{
					allTeksten.AddRange(KostenPost[i].KostenPeriode[t].MultilingualExtender.GetMLtekstenPartiallyNormalized());
				}
			}

			for (int kc = 0; kc < KostenGroepChildren.Count; kc++)
			{
				KostenGroepChildren[kc].AppendAllDescendantMLTeksten(allTeksten);
			}
		}
		#endregion

		#region Naam
		/// <summary>
		/// Naam
		/// </summary>
		public string Naam
		{
			get
			{
				return MultilingualExtender.Naam;
			}
			set
			{
				MultilingualExtender.Naam = value;
			}
		}
		#endregion

		#region CurrentTaal
		/// <summary>
		/// Current taal
		/// </summary>
		public Common.enmTaalIso CurrentTaal
		{
			get
			{
				if (IsProject)
				{
					// Only a project keeps the data language. Every other group reads it from its
					// project.
					return m_datataal;
				}
				else
				{
					return GetProject().CurrentTaal;
				}
			}
			set
			{
				// A language that is not in Talen falls back to the first listed language. With an
				// empty Talen the indexer throws.
				if (GetTalenAlsList().Contains(value))
				{
					m_datataal = value;
				}
				else
				{
					m_datataal = GetTalenAlsList()[0];
				}
			}
		}
		private Common.enmTaalIso m_datataal;
		#endregion


		#region Metadata voor Kost|Baten

		public void MaakComplex()
		{
			KostenGroepType = (int)Common.enmKostenGroepType.projectComplex;
		}
		#endregion

		#region IEditableEntity

		#region OnDeleted
		public override void OnAuditDeleteOfEntity()
		{
			// notify any subscribers
			if (DeleteSucceeded != null)
			{
				DeleteSucceeded(this, null);
			}

			base.OnAuditDeleteOfEntity();
		}
		#endregion

		#region OnLoaded
		public override void OnAuditLoadOfEntity()
		{
			// notify subscribers of load event
			if (FetchCompleted != null)
			{
				FetchCompleted(this, null);
			}

			base.OnAuditLoadOfEntity();
		}
		#endregion

		#endregion

		#endregion

		#region MemberNames
		/// <summary>Holds the names of the related members of this entity.</summary>
		public static class MemberNames
		{
			/// <summary>Member name KostenGroepParent</summary>
			public static readonly string KostenGroepParent = "KostenGroepParent";
			/// <summary>Member name KostenGroepChildren</summary>
			public static readonly string KostenGroepChildren = "KostenGroepChildren";
			/// <summary>Member name KostenPost</summary>
			public static readonly string KostenPost = "KostenPost";
			/// <summary>Member name SettingAlgemeen</summary>
			public static readonly string SettingAlgemeen = "SettingAlgemeen";
			/// <summary>Member name SettingFasering</summary>
			public static readonly string SettingFasering = "SettingFasering";
			/// <summary>Member name SettingFinancieel</summary>
			public static readonly string SettingFinancieel = "SettingFinancieel";
		}
		#endregion
	}
	#endregion
}
