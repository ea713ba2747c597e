using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmKentallen;
using Renneno.RnB.OrmKentallen.CollectionClasses;
using Renneno.RnB.OrmKentallen.DaoClasses;
using Renneno.RnB.OrmKentallen.FactoryClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.RelationClasses;


using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;


using Renneno.RnB.OrmKentallen.Interfaces;

namespace Renneno.RnB.OrmKentallen.EntityClasses
{
	/// <summary>Entity class which represents the entity 'KentalGroep'.<br/><br/></summary>
	[Serializable]
	public class KentalGroepEntity : CommonEntityBase
		, System.Runtime.Serialization.ISerializable, IKentalgroepChild, INaam, ISortNr, ISaved, IVergrendelbaar		
	{
		private KentalCollection	_kental;
		private bool	_alwaysFetchKental, _alreadyFetchedKental;
		private KentalGroepCollection	_kentalGroepChildren;
		private bool	_alwaysFetchKentalGroepChildren, _alreadyFetchedKentalGroepChildren;
		private KentalGroepEntity	_kentalGroepParent;
		private bool	_alwaysFetchKentalGroepParent, _alreadyFetchedKentalGroepParent, _kentalGroepParentReturnsNewIfNotFound;
		private static Dictionary<string, string>	_customProperties;
		private static Dictionary<string, Dictionary<string, string>>	_fieldsCustomProperties;

		/// <summary>Class which contains the names of the related entity members of this entity.</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name KentalGroepParent</summary>
			public static readonly string KentalGroepParent = "KentalGroepParent";
			/// <summary>Member name Kental</summary>
			public static readonly string Kental = "Kental";
			/// <summary>Member name KentalGroepChildren</summary>
			public static readonly string KentalGroepChildren = "KentalGroepChildren";
		}

		/// <summary> Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static KentalGroepEntity()
		{
			SetupCustomPropertyHashtables();
		}
		
		/// <summary>Initializes a new instance of the <see cref="KentalGroepEntity"/> class.</summary>
		public KentalGroepEntity()
		{
			InitClassEmpty(null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="kentalGroepId">PK value for KentalGroep which data should be fetched into this KentalGroep object</param>
		public KentalGroepEntity(System.Guid kentalGroepId)
		{
			InitClassFetch(kentalGroepId, null, null);
		}
		/// <summary> CTor</summary>
		/// <param name="kentalGroepId">PK value for KentalGroep which data should be fetched into this KentalGroep object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public KentalGroepEntity(System.Guid kentalGroepId, IPrefetchPath prefetchPathToUse)
		{
				InitClassFetch(kentalGroepId, null, prefetchPathToUse);
		}
		/// <summary> CTor</summary>
		/// <param name="kentalGroepId">PK value for KentalGroep which data should be fetched into this KentalGroep object</param>
		/// <param name="validator">The custom validator object for this KentalGroepEntity</param>
		public KentalGroepEntity(System.Guid kentalGroepId, IValidator validator)
		{
			InitClassFetch(kentalGroepId, validator, null);
		}
		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected KentalGroepEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Field names here must match those written in GetObjectData, or deserialization
			// throws.
			_kental = (KentalCollection)info.GetValue("_kental", typeof(KentalCollection));
			_alwaysFetchKental = info.GetBoolean("_alwaysFetchKental");
			_alreadyFetchedKental = info.GetBoolean("_alreadyFetchedKental");

			_kentalGroepChildren = (KentalGroepCollection)info.GetValue("_kentalGroepChildren", typeof(KentalGroepCollection));
			_alwaysFetchKentalGroepChildren = info.GetBoolean("_alwaysFetchKentalGroepChildren");
			_alreadyFetchedKentalGroepChildren = info.GetBoolean("_alreadyFetchedKentalGroepChildren");
			_kentalGroepParent = (KentalGroepEntity)info.GetValue("_kentalGroepParent", typeof(KentalGroepEntity));
			if(_kentalGroepParent!=null)
			{
				// Event handlers are not serialized, so the AfterSave link to the parent is
				// rebuilt here.
				_kentalGroepParent.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_kentalGroepParentReturnsNewIfNotFound = info.GetBoolean("_kentalGroepParentReturnsNewIfNotFound");
			_alwaysFetchKentalGroepParent = info.GetBoolean("_alwaysFetchKentalGroepParent");
			_alreadyFetchedKentalGroepParent = info.GetBoolean("_alreadyFetchedKentalGroepParent");

			// Restores field and persistence info that is not part of the serialized stream.
			FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		/// <summary>Performs the desync setup for a foreign key field change (GotFK == false)</summary>
		/// <param name="fieldIndex">Index of the field which triggered a fk action.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((KentalGroepFieldIndex)fieldIndex)
			{
				// Changing KentalGroepParentId by hand drops the parent reference without
				// resetting the FK field again. The next access then loads the parent that matches
				// the new id.
				case KentalGroepFieldIndex.KentalGroepParentId:
					DesetupSyncKentalGroepParent(true, false);
					_alreadyFetchedKentalGroepParent = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		/// <summary>For updating the state of the entity's fields containing RelatedData posssible related entities via Projections.</summary>
		protected override void PostReadXmlFixups()
		{
			// After XML reading, a collection counts as fetched only if it holds items, so an
			// empty one is lazily fetched again on first access.
			_alreadyFetchedKental = (_kental.Count > 0);
			_alreadyFetchedKentalGroepChildren = (_kentalGroepChildren.Count > 0);
			_alreadyFetchedKentalGroepParent = (_kentalGroepParent != null);
		}
		/// <summary>Creates a new RelationCollection object used for querying with a dynamic filter for a fieldname of this entity</summary>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return KentalGroepEntity.GetRelationsForField(fieldName);
		}
		/// <summary>Creates a new RelationCollection object used for querying with a dynamic filter for a fieldname of this entity</summary>
		/// <param name="fieldName">Name of the field of this entity to get the RelationCollection for</param>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{
				case "KentalGroepParent":
					// An unknown field name yields an empty collection rather than an error.
					relations.Add(KentalGroepEntity.Relations.KentalGroepEntityUsingKentalGroepIdKentalGroepParentId);
					break;
				case "Kental":
					relations.Add(KentalGroepEntity.Relations.KentalEntityUsingKentalGroepId);
					break;
				case "KentalGroepChildren":
					relations.Add(KentalGroepEntity.Relations.KentalGroepEntityUsingKentalGroepParentId);
					break;
			}
			return relations;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion is serialized without its related objects.
			info.AddValue("_kental", (!this.MarkedForDeletion?_kental:null));
			info.AddValue("_alwaysFetchKental", _alwaysFetchKental);
			info.AddValue("_alreadyFetchedKental", _alreadyFetchedKental);
			info.AddValue("_kentalGroepChildren", (!this.MarkedForDeletion?_kentalGroepChildren:null));
			info.AddValue("_alwaysFetchKentalGroepChildren", _alwaysFetchKentalGroepChildren);
			info.AddValue("_alreadyFetchedKentalGroepChildren", _alreadyFetchedKentalGroepChildren);
			info.AddValue("_kentalGroepParent", (!this.MarkedForDeletion?_kentalGroepParent:null));
			info.AddValue("_kentalGroepParentReturnsNewIfNotFound", _kentalGroepParentReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchKentalGroepParent", _alwaysFetchKentalGroepParent);
			info.AddValue("_alreadyFetchedKentalGroepParent", _alreadyFetchedKentalGroepParent);
			base.GetObjectData(info, context);
		}

		/// <summary> Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "KentalGroepParent":
					// Marking as fetched first stops the assignment below from triggering a lazy
					// load.
					_alreadyFetchedKentalGroepParent = true;
					this.KentalGroepParent = (KentalGroepEntity)entity;
					break;
				case "Kental":
					_alreadyFetchedKental = true;
					if(entity!=null)
					{
						this.Kental.Add((KentalEntity)entity);
					}
					break;
				case "KentalGroepChildren":
					_alreadyFetchedKentalGroepChildren = true;
					if(entity!=null)
					{
						this.KentalGroepChildren.Add((KentalGroepEntity)entity);
					}
					break;
				default:
					break;
			}
		}

		/// <summary> Sets the internal parameter related to the fieldname passed to the instance relatedEntity. </summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "KentalGroepParent":
					SetupSyncKentalGroepParent(relatedEntity);
					break;
				case "Kental":
					_kental.Add((KentalEntity)relatedEntity);
					break;
				case "KentalGroepChildren":
					_kentalGroepChildren.Add((KentalGroepEntity)relatedEntity);
					break;
				default:
					break;
			}
		}
		
		/// <summary> Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity() </summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "KentalGroepParent":
					DesetupSyncKentalGroepParent(false, true);
					break;
				case "Kental":
					this.PerformRelatedEntityRemoval(_kental, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "KentalGroepChildren":
					this.PerformRelatedEntityRemoval(_kentalGroepChildren, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields). These entities will have to be persisted after this entity during a recursive save.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// Sub-groups and figures are never returned here, so a recursive save from this entity
			// does not save them through this list.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields). These
		/// entities will have to be persisted before this entity during a recursive save.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// The parent is saved before this group so its key exists when this row's
			// KentalGroepParentId is written.
			List<IEntity> toReturn = new List<IEntity>();
			if(_kentalGroepParent!=null)
			{
				toReturn.Add(_kentalGroepParent);
			}
			return toReturn;
		}
		
		/// <summary> Gets a List of all entity collections stored as member variables in this entity. Only 1:n related collections are returned.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_kental);
			toReturn.Add(_kentalGroepChildren);
			return toReturn;
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kentalGroepId">PK value for KentalGroep which data should be fetched into this KentalGroep object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kentalGroepId)
		{
			return FetchUsingPK(kentalGroepId, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kentalGroepId">PK value for KentalGroep which data should be fetched into this KentalGroep object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kentalGroepId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(kentalGroepId, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kentalGroepId">PK value for KentalGroep which data should be fetched into this KentalGroep object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful, and before the prefetch path is fetched.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kentalGroepId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(kentalGroepId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kentalGroepId">PK value for KentalGroep which data should be fetched into this KentalGroep object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful, and before the prefetch path is fetched.</param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kentalGroepId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(kentalGroepId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.KentalGroepId, null, null, null);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(KentalGroepFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(KentalGroepFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list of all the EntityRelation objects the type of this instance has.</summary>
		/// <returns>A list of all the EntityRelation objects the type of this instance has. Hierarchy relations are excluded.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new KentalGroepRelations().GetAllRelations();
		}

		/// <summary> Retrieves all related entities of type 'KentalEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'KentalEntity'</returns>
		public KentalCollection GetMultiKental(bool forceFetch)
		{
			return GetMultiKental(forceFetch, _kental.EntityFactoryToUse, null);
		}
		/// <summary> Retrieves all related entities of type 'KentalEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'KentalEntity'</returns>
		public KentalCollection GetMultiKental(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiKental(forceFetch, _kental.EntityFactoryToUse, filter);
		}
		/// <summary> Retrieves all related entities of type 'KentalEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public KentalCollection GetMultiKental(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiKental(forceFetch, entityFactoryToUse, null);
		}
		/// <summary> Retrieves all related entities of type 'KentalEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual KentalCollection GetMultiKental(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Fetches only when not yet fetched, when forced, or when always-fetch is set.
			// Fetching is never done while (de)serializing or in design mode, so serialization
			// does not hit the database.
			if( ( !_alreadyFetchedKental || forceFetch || _alwaysFetchKental) && !this.IsSerializing && !this.IsDeserializing  && !this.InDesignMode)
			{
				// Enlists the collection in this entity's transaction so its fetch uses the same
				// connection.
				if(this.ParticipatesInTransaction && !_kental.ParticipatesInTransaction)
				{
					this.Transaction.Add(_kental);
				}

				// Without forceFetch the existing items are kept and fetched rows are merged in.
				// With forceFetch the collection is cleared first, discarding unsaved changes. The
				// flag is reset right after the fetch so later GetMulti calls clear as normal.
				_kental.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_kental.EntityFactoryToUse = entityFactoryToUse;
				}
				_kental.GetMultiManyToOne(this, filter);
				_kental.SuppressClearInGetMulti=false;
				_alreadyFetchedKental = true;
			}
			return _kental;
		}

		/// <summary> Sets the collection parameters for the collection for 'Kental'. These settings will be taken into account
		/// when the property Kental is requested or GetMultiKental is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with the next GetMultiKental() or property get call (0 = no limit)</param>
		/// <param name="sortClauses">The order by specifications for the sorting, pass null for no sorting. </param>
		public virtual void SetCollectionParametersKental(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_kental.SortClauses = sortClauses;
			_kental.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'KentalGroepEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'KentalGroepEntity'</returns>
		public KentalGroepCollection GetMultiKentalGroepChildren(bool forceFetch)
		{
			return GetMultiKentalGroepChildren(forceFetch, _kentalGroepChildren.EntityFactoryToUse, null);
		}
		/// <summary> Retrieves all related entities of type 'KentalGroepEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'KentalGroepEntity'</returns>
		public KentalGroepCollection GetMultiKentalGroepChildren(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiKentalGroepChildren(forceFetch, _kentalGroepChildren.EntityFactoryToUse, filter);
		}
		/// <summary> Retrieves all related entities of type 'KentalGroepEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public KentalGroepCollection GetMultiKentalGroepChildren(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiKentalGroepChildren(forceFetch, entityFactoryToUse, null);
		}
		/// <summary> Retrieves all related entities of type 'KentalGroepEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual KentalGroepCollection GetMultiKentalGroepChildren(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// Same lazy-load rule as for the figures, applied to the sub-group collection.
			if( ( !_alreadyFetchedKentalGroepChildren || forceFetch || _alwaysFetchKentalGroepChildren) && !this.IsSerializing && !this.IsDeserializing  && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction && !_kentalGroepChildren.ParticipatesInTransaction)
				{
					this.Transaction.Add(_kentalGroepChildren);
				}

				// Same merge-or-clear choice as for the figures. The flag is reset after the
				// fetch.
				_kentalGroepChildren.SuppressClearInGetMulti=!forceFetch;
				if(entityFactoryToUse!=null)
				{
					_kentalGroepChildren.EntityFactoryToUse = entityFactoryToUse;
				}
				_kentalGroepChildren.GetMultiManyToOne(this, filter);
				_kentalGroepChildren.SuppressClearInGetMulti=false;
				_alreadyFetchedKentalGroepChildren = true;
			}
			return _kentalGroepChildren;
		}

		/// <summary> Sets the collection parameters for the collection for 'KentalGroepChildren'. These settings will be taken into account
		/// when the property KentalGroepChildren is requested or GetMultiKentalGroepChildren is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with the next GetMultiKentalGroepChildren() or property get call (0 = no limit)</param>
		/// <param name="sortClauses">The order by specifications for the sorting, pass null for no sorting. </param>
		public virtual void SetCollectionParametersKentalGroepChildren(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_kentalGroepChildren.SortClauses = sortClauses;
			_kentalGroepChildren.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'KentalGroepEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'KentalGroepEntity' which is related to this entity.</returns>
		public KentalGroepEntity GetSingleKentalGroepParent() { return GetSingleKentalGroepParent(false); }
		/// <summary> Retrieves the related entity of type 'KentalGroepEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">When set to true, property will always fire a fetch query to the persistent storage, also if the property is already fetched </param>
		/// <returns>A fetched entity of type 'KentalGroepEntity' which is related to this entity.</returns>
		public virtual KentalGroepEntity GetSingleKentalGroepParent(bool forceFetch)
		{
			// The parent is loaded lazily under the same guard as the collections.
			if( ( !_alreadyFetchedKentalGroepParent || forceFetch || _alwaysFetchKentalGroepParent) && !this.IsSerializing && !this.IsDeserializing  && !this.InDesignMode)
			{
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(KentalGroepEntity.Relations.KentalGroepEntityUsingKentalGroepIdKentalGroepParentId);
				KentalGroepEntity newEntity = new KentalGroepEntity();
				bool fetchResult = false;
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}
				if(performLazyLoading)
				{
					// A group without a parent id fetches with Guid.Empty, which normally finds no
					// row.
					fetchResult = newEntity.FetchUsingPK(this.KentalGroepParentId.GetValueOrDefault());
				}
				if(fetchResult)
				{
					if(this.ActiveContext!=null)
					{
						// Inside a context, an already-loaded instance of the same parent is
						// reused so one parent maps to one object.
						newEntity = (KentalGroepEntity)this.ActiveContext.Get(newEntity);
					}
					KentalGroepParent = newEntity;
				}
				else
				{
					if(_kentalGroepParentReturnsNewIfNotFound)
					{
						if (performLazyLoading || (!performLazyLoading && this._kentalGroepParent==null))
						{
							// set the retrieved entity, also if retrieval failed to disable further attempts. 
							KentalGroepParent = newEntity;
						}
					}
					else
					{
						KentalGroepParent = null;
					}
				}
				// The fetched flag is set only on success, so after a failed lookup the next
				// access tries again.
				_alreadyFetchedKentalGroepParent = fetchResult;
				// An unsuccessful placeholder is taken out of the transaction again so it is not
				// saved with it.
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
				}
			}
			return _kentalGroepParent;
		}

		/// <summary>Inserts the current state of this object as a new entity to the persistent storage</summary>
		protected override bool InsertEntity()
		{
			// Insert and update go through the DAO with this entity's transaction, so they commit
			// or roll back with it.
			KentalGroepDAO dao = (KentalGroepDAO)CreateDAOInstance();
			return dao.AddNew(Fields, Transaction);
		}
		/// <summary>Used internally by insert and update to make sure certain code is executed at all cases, is executed on all objects that are contained in this entity.</summary>
		protected override void AddInternalsToContext()
		{
			this._kental.ActiveContext = this.ActiveContext;
			this._kentalGroepChildren.ActiveContext = this.ActiveContext;
			if(_kentalGroepParent!=null)
			{
				_kentalGroepParent.ActiveContext = this.ActiveContext;
			}
		}
		/// <summary>Updates the current state of this object as an updated entity to the persistent storage</summary>
		protected override bool UpdateEntity()
		{
			KentalGroepDAO dao = (KentalGroepDAO)CreateDAOInstance();
			return dao.UpdateExisting(Fields, Transaction);
		}
		/// <summary>Updates the current state of this object as an updated entity to the persistent storage using the predicate filter which is passed in as updateRestriction</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			KentalGroepDAO dao = (KentalGroepDAO)CreateDAOInstance();
			return dao.UpdateExisting(Fields, Transaction, updateRestriction);
		}

		/// <summary> Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			// Member collections are built after Fields here but before Fields in InitClassFetch.
			// Both orders leave the fields and members ready before OnInitialized.
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;
			InitClassMembers();
			OnInitialized();
		}

		/// <summary>Creates entity fields object for this entity. Used in constructor to setup this entity in a polymorphic scenario.</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.KentalGroepEntity);
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates the ITypeDefaultValue instance used to provide default values for value types</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("KentalGroepParent", _kentalGroepParent);
			toReturn.Add("Kental", _kental);
			toReturn.Add("KentalGroepChildren", _kentalGroepChildren);
			return toReturn;
		}

		/// <summary> Initializes the the entity and fetches the data related to the entity in this entity.</summary>
		/// <param name="kentalGroepId">PK value for KentalGroep which data should be fetched into this KentalGroep object</param>
		/// <param name="validator">The validator object for this KentalGroepEntity</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		protected virtual void InitClassFetch(System.Guid kentalGroepId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			// IsNew follows the fetch result, so a constructor given an unknown id yields a new
			// entity that will be inserted on save.
			bool wasSuccesful = Fetch(kentalGroepId, prefetchPathToUse, null, null);
			base.IsNew = !wasSuccesful;
			OnInitialized();
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			// The name passed to SetContainingEntityInfo is the back-reference property on the
			// related type. Adding items therefore sets their FK to this group.
			_kental = new KentalCollection(new KentalEntityFactory());
			_kental.SetContainingEntityInfo(this, "KentalGroep");
			_alwaysFetchKental = false;
			_alreadyFetchedKental = false;
			_kentalGroepChildren = new KentalGroepCollection(new KentalGroepEntityFactory());
			_kentalGroepChildren.SetContainingEntityInfo(this, "KentalGroepParent");
			_alwaysFetchKentalGroepChildren = false;
			_alreadyFetchedKentalGroepChildren = false;
			_kentalGroepParent = null;
			// By default a parent that cannot be found is replaced by an empty new entity instead
			// of null.
			_kentalGroepParentReturnsNewIfNotFound = true;
			_alwaysFetchKentalGroepParent = false;
			_alreadyFetchedKentalGroepParent = false;

			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary> Sets up the custom property hashtables for this entity type and its fields.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KentalGroepId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Naam", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsProject", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KentalGroepParentId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SortNr", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Opmerking", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Saved", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("JaarPrijspeil", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Bron", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("PasswordHash", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _kentalGroepParent</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncKentalGroepParent(bool signalRelatedEntity, bool resetFKFields)
		{
			// Unhooks the property-changed handler and optionally notifies the old parent's
			// KentalGroepChildren and clears KentalGroepParentId.
			this.PerformDesetupSyncRelatedEntity( _kentalGroepParent, new PropertyChangedEventHandler( OnKentalGroepParentPropertyChanged ), "KentalGroepParent", KentalGroepEntity.Relations.KentalGroepEntityUsingKentalGroepIdKentalGroepParentId, true, signalRelatedEntity, "KentalGroepChildren", resetFKFields, new int[] { (int)KentalGroepFieldIndex.KentalGroepParentId } );
			_kentalGroepParent = null;
		}

		/// <summary> setups the sync logic for member _kentalGroepParent</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncKentalGroepParent(IEntity relatedEntity)
		{
			// Assigning the same parent again is a no-op, so the handlers are not hooked twice.
			if(_kentalGroepParent!=relatedEntity)
			{
				// The old parent is notified and the FK reset before the new one is hooked up.
				DesetupSyncKentalGroepParent(true, true);
				_kentalGroepParent = (KentalGroepEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _kentalGroepParent, new PropertyChangedEventHandler( OnKentalGroepParentPropertyChanged ), "KentalGroepParent", KentalGroepEntity.Relations.KentalGroepEntityUsingKentalGroepIdKentalGroepParentId, true, ref _alreadyFetchedKentalGroepParent, new string[] {  } );
			}
		}

		/// <summary>Handles property change events of properties in a related entity.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnKentalGroepParentPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
		}

		/// <summary> Fetches the entity from the persistent storage. Fetch simply reads the entity into an EntityFields object. </summary>
		/// <param name="kentalGroepId">PK value for KentalGroep which data should be fetched into this KentalGroep object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful, and before the prefetch path is fetched.</param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		private bool Fetch(System.Guid kentalGroepId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				// The PK is written directly, bypassing change tracking, so the DAO can filter on
				// it without the entity turning dirty.
				base.Fields[(int)KentalGroepFieldIndex.KentalGroepId].ForcedCurrentValueWrite(kentalGroepId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means a row was read. A missing id leaves the state not fetched and
				// returns false.
				return (base.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws.
				OnFetchComplete();
			}
		}

		/// <summary> Creates the DAO instance for this type</summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateKentalGroepDAO();
		}
		
		/// <summary> Creates the entity factory for this type.</summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new KentalGroepEntityFactory();
		}

		/// <summary>Returns an implementation of the 'Relations' class which has all the custom code regarding related entities and RelationCollections for this entity. It's a factory/proxy to return all relations defined in the entity relations class and the user extended code in the RelatedEntityRelations class.</summary>
		/// <returns>An instance of the implementation of the 'RelatedEntityRelations' class with all the custom code for relations (including code stored in the related entity relations classes)</returns>
		public new static KentalGroepRelations Relations { get { return new KentalGroepRelations(); } }

		/// <summary> The custom properties for this entity type.</summary>
		public new static Dictionary<string, string> CustomProperties { get { return _customProperties; } }

		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'Kental' for this entity.</summary>
		public new static IPrefetchPathElement PrefetchPathKental { get { return new PrefetchPathElement((IEntityCollection)new KentalCollection(), (IEntityRelation)GetRelationsForField("Kental")[0], (int)Renneno.RnB.OrmKentallen.EntityType.KentalGroepEntity, (int)Renneno.RnB.OrmKentallen.EntityType.KentalEntity, 0, null, null, null, "Kental", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);}}
		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'KentalGroep' (children) for this entity.</summary>
		public new static IPrefetchPathElement PrefetchPathKentalGroepChildren { get { return new PrefetchPathElement((IEntityCollection)new KentalGroepCollection(), (IEntityRelation)GetRelationsForField("KentalGroepChildren")[0], (int)Renneno.RnB.OrmKentallen.EntityType.KentalGroepEntity, (int)Renneno.RnB.OrmKentallen.EntityType.KentalGroepEntity, 0, null, null, null, "KentalGroepChildren", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);}}
		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entity of type 'KentalGroep' (parent) for this entity.</summary>
		public new static IPrefetchPathElement PrefetchPathKentalGroepParent { get { return new PrefetchPathElement((IEntityCollection)new KentalGroepCollection(), (IEntityRelation)GetRelationsForField("KentalGroepParent")[0], (int)Renneno.RnB.OrmKentallen.EntityType.KentalGroepEntity, (int)Renneno.RnB.OrmKentallen.EntityType.KentalGroepEntity, 0, null, null, null, "KentalGroepParent", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);}}
		
		/// <summary>Returns the full name for this entity, which is important for the DAO to find back persistence info for this entity.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override string LLBLGenProEntityName { get { return "KentalGroepEntity"; } }

		/// <summary> Property to get to the list of custom properties of this entity. Property is read-only, and returns a fixed list of custom properties.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType { get { return KentalGroepEntity.CustomProperties; } }

		/// <summary> Property to get to the dictionary containing custom properties for the fields of this entity type.</summary>
		public new static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties {get { return _fieldsCustomProperties; } }
		/// <summary> Property to get to the dictionary containing custom properties for the fields of this entity. Name-value pairs are fieldname - customproperties collection (dictionary)</summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return KentalGroepEntity.FieldsCustomProperties; } }

		/// <summary>The KentalGroepId property of the Entity KentalGroep<br/><br/></summary>
		public virtual System.Guid KentalGroepId { get { return (System.Guid)GetValue((int)KentalGroepFieldIndex.KentalGroepId, true); } set { SetValue((int)KentalGroepFieldIndex.KentalGroepId, value, true); } }
		/// <summary>The Naam property of the Entity KentalGroep<br/><br/></summary>
		public virtual System.String Naam { get { return (System.String)GetValue((int)KentalGroepFieldIndex.Naam, true); } set { SetValue((int)KentalGroepFieldIndex.Naam, value, true); } }
		/// <summary>The IsProject property of the Entity KentalGroep<br/><br/></summary>
		public virtual System.Boolean IsProject { get { return (System.Boolean)GetValue((int)KentalGroepFieldIndex.IsProject, true); } set { SetValue((int)KentalGroepFieldIndex.IsProject, value, true); } }
		/// <summary>The KentalGroepParentId property of the Entity KentalGroep<br/><br/></summary>
		public virtual System.Nullable<System.Guid> KentalGroepParentId { get { return (System.Nullable<System.Guid>)GetValue((int)KentalGroepFieldIndex.KentalGroepParentId, false); } set { SetValue((int)KentalGroepFieldIndex.KentalGroepParentId, value, true); } }
		/// <summary>The SortNr property of the Entity KentalGroep<br/><br/></summary>
		public virtual System.Int32 SortNr { get { return (System.Int32)GetValue((int)KentalGroepFieldIndex.SortNr, true); } set { SetValue((int)KentalGroepFieldIndex.SortNr, value, true); } }
		/// <summary>The Opmerking property of the Entity KentalGroep<br/><br/></summary>
		public virtual System.String Opmerking { get { return (System.String)GetValue((int)KentalGroepFieldIndex.Opmerking, true); } set { SetValue((int)KentalGroepFieldIndex.Opmerking, value, true); } }
		/// <summary>The Saved property of the Entity KentalGroep<br/><br/></summary>
		public virtual System.DateTime Saved { get { return (System.DateTime)GetValue((int)KentalGroepFieldIndex.Saved, true); } set { SetValue((int)KentalGroepFieldIndex.Saved, value, true); } }
		/// <summary>The JaarPrijspeil property of the Entity KentalGroep<br/><br/></summary>
		public virtual System.Nullable<System.Int32> JaarPrijspeil { get { return (System.Nullable<System.Int32>)GetValue((int)KentalGroepFieldIndex.JaarPrijspeil, false); } set { SetValue((int)KentalGroepFieldIndex.JaarPrijspeil, value, true); } }
		/// <summary>The Bron property of the Entity KentalGroep<br/><br/></summary>
		public virtual System.String Bron { get { return (System.String)GetValue((int)KentalGroepFieldIndex.Bron, true); } set { SetValue((int)KentalGroepFieldIndex.Bron, value, true); } }
		/// <summary>The PasswordHash property of the Entity KentalGroep<br/><br/></summary>
		public virtual System.String PasswordHash { get { return (System.String)GetValue((int)KentalGroepFieldIndex.PasswordHash, true); } set { SetValue((int)KentalGroepFieldIndex.PasswordHash, value, true); } }
		/// <summary>Gets the EntityCollection with the related entities of type 'KentalEntity' which are related to this entity (if any). If the EntityCollection hadn't been fetched yet, it will be fetched now.</summary>
		public virtual KentalCollection Kental { get { return GetMultiKental(false); } }

		/// <summary> Gets / sets the lazy loading flag for Kental. When set to true, Kental is always refetched from the persistent storage. When set to false, the data is only fetched the first time Kental is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchKental
		{
			get	{ return _alwaysFetchKental; }
			set	{ _alwaysFetchKental = value; }	
		}
		
		/// <summary>Gets / Sets the lazy loading flag if the property Kental already has been fetched. Setting this property to false when Kental has been fetched
		/// will clear the Kental collection well. Setting this property to true while Kental hasn't been fetched disables lazy loading for Kental</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKental
		{
			get { return _alreadyFetchedKental;}
			set 
			{
				// Setting the flag back to false also empties the loaded figures, so the next
				// access refetches them.
				if(_alreadyFetchedKental && !value && (_kental != null))
				{
					_kental.Clear();
				}
				_alreadyFetchedKental = value;
			}
		}

		/// <summary>Gets the EntityCollection with the related entities of type 'KentalGroepEntity' which are related to this entity (if any). If the EntityCollection hadn't been fetched yet, it will be fetched now.</summary>
		public virtual KentalGroepCollection KentalGroepChildren { get { return GetMultiKentalGroepChildren(false); } }

		/// <summary> Gets / sets the lazy loading flag for KentalGroepChildren. When set to true, KentalGroepChildren is always refetched from the persistent storage. When set to false, the data is only fetched the first time KentalGroepChildren is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchKentalGroepChildren
		{
			get	{ return _alwaysFetchKentalGroepChildren; }
			set	{ _alwaysFetchKentalGroepChildren = value; }	
		}
		
		/// <summary>Gets / Sets the lazy loading flag if the property KentalGroepChildren already has been fetched. Setting this property to false when KentalGroepChildren has been fetched
		/// will clear the KentalGroepChildren collection well. Setting this property to true while KentalGroepChildren hasn't been fetched disables lazy loading for KentalGroepChildren</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKentalGroepChildren
		{
			get { return _alreadyFetchedKentalGroepChildren;}
			set 
			{
				// Setting the flag back to false also empties the loaded sub-groups, so the next
				// access refetches them.
				if(_alreadyFetchedKentalGroepChildren && !value && (_kentalGroepChildren != null))
				{
					_kentalGroepChildren.Clear();
				}
				_alreadyFetchedKentalGroepChildren = value;
			}
		}

		/// <summary> Gets / sets related entity of type 'KentalGroepEntity'. This property is not visible in databound grids.
		/// Setting this property to a new object will make the load-on-demand feature to stop fetching data from the database, until you set this
		/// property to null. Setting this property to an entity will make sure that FK-PK relations are synchronized when appropriate.</summary>
		[Browsable(false)]
		public virtual KentalGroepEntity KentalGroepParent
		{
			get	{ return GetSingleKentalGroepParent(false); }
			set 
			{ 
				// During deserialization the link is set directly, because the parent's collection
				// may not be restored yet.
				if(this.IsDeserializing)
				{
					SetupSyncKentalGroepParent(value);
				}
				else
				{
					// Otherwise the change goes through the parent's KentalGroepChildren, which
					// keeps the FK, the reference and both sides in step.
					if(value==null)
					{
						if(_kentalGroepParent != null)
						{
							_kentalGroepParent.UnsetRelatedEntity(this, "KentalGroepChildren");
						}
					}
					else
					{
						if(_kentalGroepParent!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "KentalGroepChildren");
						}
					}
				}
			}
		}

		/// <summary> Gets / sets the lazy loading flag for KentalGroepParent. When set to true, KentalGroepParent is always refetched from the persistent storage. When set to false, the data is only fetched the first time KentalGroepParent is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchKentalGroepParent
		{
			get	{ return _alwaysFetchKentalGroepParent; }
			set	{ _alwaysFetchKentalGroepParent = value; }	
		}
		
		/// <summary>Gets / Sets the lazy loading flag if the property KentalGroepParent already has been fetched. Setting this property to false when KentalGroepParent has been fetched
		/// will set KentalGroepParent to null as well. Setting this property to true while KentalGroepParent hasn't been fetched disables lazy loading for KentalGroepParent</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKentalGroepParent
		{
			get { return _alreadyFetchedKentalGroepParent;}
			set 
			{
				// Resetting the flag detaches the current parent as well.
				if(_alreadyFetchedKentalGroepParent && !value)
				{
					this.KentalGroepParent = null;
				}
				_alreadyFetchedKentalGroepParent = value;
			}
		}

		/// <summary> Gets / sets the flag for what to do if the related entity available through the property KentalGroepParent is not found
		/// in the database. When set to true, KentalGroepParent will return a new entity instance if the related entity is not found, otherwise 
		/// null be returned if the related entity is not found. Default: true.</summary>
		[Browsable(false)]
		public bool KentalGroepParentReturnsNewIfNotFound
		{
			get	{ return _kentalGroepParentReturnsNewIfNotFound; }
			set { _kentalGroepParentReturnsNewIfNotFound = value; }	
		}

		/// <summary> Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary>Returns the Renneno.RnB.OrmKentallen.EntityType enum value for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)Renneno.RnB.OrmKentallen.EntityType.KentalGroepEntity; }
		}

				#region Custom KentalGroepEntity code

		public override string ToString()
		{
			// Returns Naam as is, which may be null for an entity whose name is not set.
			return Naam;
		}

		/// <summary>
		/// Marks this group, its sub-groups and all their figures as new, with every field changed.
		/// A following save then inserts all columns for the whole tree instead of updating.
		/// </summary>
		public void MarkeerTreeAsNew()
		{
			Fields.IsDirty = true;
			IsDirty = true;
			IsNew = true;
			for (int i = 0; i < Fields.Count; i++)
				Fields[i].IsChanged = true;

			// Reading KentalGroepChildren and Kental can trigger a lazy fetch, so the tree is
			// loaded from storage as it is marked.
			for (int i = 0; i < KentalGroepChildren.Count; i++)
				KentalGroepChildren[i].MarkeerTreeAsNew();

			for (int i = 0; i < Kental.Count; i++)
				Kental[i].MarkeerTreeAsNew();
		}

		/// <summary>
		/// Klonen
		/// </summary>
		/// <param name="targetParentKentalGroep">Ouder van de te klonen KentalGroep, indien null, dan zal ook geen verwijzing naar deze ouder in de clone worden ingesteld</param>
		/// <param name="addCopySuffixToName">Indien true dan zal er na de Naam van de Clone een " (kopie)" worden toegevoegd</param>
		/// <param name="createNewId">Indien true dan wordt op de Clone een nieuwe Id gegenereerd en worden oorspronkelijke referenties naar Id's ook gewijzigd. Indien false dan zullen alleen de referenties naar oorspronkelijke Id's in de Clone niet zijn gewijzigd.</param>
		/// <returns></returns>
		public KentalGroepEntity GetClone(KentalGroepEntity targetParentKentalGroep, bool addCopySuffixToName, bool createNewId)
		{
			// The clone takes a dirty copy of every field value and is flagged new, so a later
			// save inserts it as its own row rather than updating the original.
			var clone = new KentalGroepEntity
				{
					Fields = (IEntityFields)Fields.CloneAsDirty(),
					IsNew = true
				};
			// When createNewId is false the clone keeps the original KentalGroepId, and children
			// and figures are then linked to that same id.
			if (createNewId)
				clone.KentalGroepId = Guid.NewGuid();

			// With no target parent, the copied KentalGroepParentId stays as it was on the
			// original and no parent reference is set.
			if (targetParentKentalGroep != null)
				clone.KentalGroepParentId = targetParentKentalGroep.KentalGroepId;

			// Only the top of the cloned tree gets the suffix: the recursive calls below pass
			// false, so sub-groups keep their names unchanged.
			if (addCopySuffixToName)
				clone.Naam += string.Format(" ({0})", RnB.Common.MUI.kopie);

			// Sub-groups are cloned depth-first. Each recursive call receives this clone as its
			// target, so the child clone is also added to clone.KentalGroepChildren inside that
			// call.
			for (int i = 0; i < KentalGroepChildren.Count; i++)
			{
				var subgroepClone = KentalGroepChildren[i].GetClone(clone, false, createNewId);

				// This ties the sub-group clone to the clone's id. When createNewId is true that
				// id is new, so the copy no longer points at the original group.
				subgroepClone.KentalGroepParentId = clone.KentalGroepId;

				clone.KentalGroepChildren.Add(subgroepClone);
			}

			// The clone is attached to the target only after its own sub-tree is built, so the
			// target's collection receives a complete branch.
			if (targetParentKentalGroep != null)
				targetParentKentalGroep.KentalGroepChildren.Add(clone);


			// Figures are cloned with the suffix off and re-pointed at the clone's id. With
			// createNewId true, they follow the new group id.
			for (int i = 0; i < Kental.Count; i++)
			{
				var childClone = Kental[i].GetClone(false, createNewId);
				childClone.KentalGroepId = clone.KentalGroepId;
				clone.Kental.Add(childClone);
			}

			return clone;
		}
		/// <summary>
		/// Geeft een user friendly beschrijving van het type van deze KentalGroepEntity terug
		/// </summary>
		public string UserFriendlyTypeName
		{
			get
			{
				// IsProject separates a top-level list from a group inside a list, and each gets
				// its own display name.
				return IsProject ? RnB.Common.MUI.Basiskentallenlijst : RnB.Common.MUI.Basiskentallengroep;
			}
		}

		public void DeleteCascadingRecursive()
		{
			// Sub-groups are deleted bottom-up before this group. Their rows, which reference this
			// group through KentalGroepParentId, go first. Each Delete runs at once against
			// storage.
			foreach (var kentalGroep in KentalGroepChildren)
				kentalGroep.DeleteCascadingRecursive();

			Delete();
		}

		public string GetPath()
		{
			string result = string.Empty;

			if (KentalGroepParentId.HasValue)
			{
				// The parent's path is built first, so the result reads from the root down.
				// Example: a root "A" with child "B" gives "A > B > ". The " > " separator is
				// always appended, including after the last name. Each level lazily loads its
				// parent.
				result = KentalGroepParent.GetPath() + result; 
			}

			result +=  Naam + " > ";
			return result;
		}

		public KentalGroepEntity GetProject()
		{
			if (IsProject)
				return this;
			// This walks up through KentalGroepParent until a group with IsProject set is found. A
			// group that is itself a project returns itself without touching its parent.
			return KentalGroepParent.GetProject();
		}

		public KentalGroepEntity KentalGroep
		{
			// This exposes the parent under the name required by IKentalgroepChild. It has the
			// same lazy-loading behaviour as KentalGroepParent.
			get { return KentalGroepParent; }
		}

		/// <summary>
		/// Retourneert zichzelf of een lager gelegen kind als het kentalId overeenkomt met het gevraagde kentalId
		/// </summary>
		/// <param name="kentalId"></param>
		/// <returns></returns>
		public KentalEntity GetKental(Guid kentalId)
		{
			// The search is depth-first. This group's own figures are checked before any
			// sub-group, and sub-groups are checked in collection order. The first match wins, and
			// null is returned when no group in the sub-tree holds the id.
			foreach (KentalEntity kental in Kental)
			{
				if (kental.KentalId == kentalId)
					return kental;			
			
			}
			foreach (KentalGroepEntity child in KentalGroepChildren)
			{
				// A sub-group's search result is not kept, so on a hit that sub-tree is searched a
				// second time to return the figure.
				if (child.GetKental(kentalId)!=null)	
					return child.GetKental(kentalId);			
			}
			return null;
		}
		#endregion

        #region ISaved Members

        /// <summary>
        /// Plain per-instance flag. It is not a stored field and is not serialized through
        /// GetObjectData.
        /// </summary>
        public bool IsAlGeladen { get; set; }

        #endregion

        #region IVergrendelbaar Members

		/// <summary>
		/// Geeft aan of de project entity is ontgrendeld in de huidige sessie
		/// (door juiste wachtwoord in te vullen van een vergrendeld project)
		/// </summary>
		public bool SessieOntgrendeld { get; set; }

        public bool IsVergrendeld
        {
			get
			{
				// The lock is decided by the top-level project, not by this group. Every group and
				// sub-group in one tree therefore reports the same lock state.
				var project = GetProject();
				// A null or empty PasswordHash means the list has no password, so it is never
				// locked.
				if (string.IsNullOrEmpty(project.PasswordHash))
					return false;
				// A project that was unlocked in this session stays open until SessieOntgrendeld
				// is set back to false.
				if (project.SessieOntgrendeld)
					return false;
				return true;
			}
        }

        #endregion

    }
}
