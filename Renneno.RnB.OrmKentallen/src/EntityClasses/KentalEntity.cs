using System;
using System.Data;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Xml.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using Renneno.RnB.OrmKentallen;
using Renneno.RnB.OrmKentallen.CollectionClasses;
using Renneno.RnB.OrmKentallen.DaoClasses;
using Renneno.RnB.OrmKentallen.FactoryClasses;
using Renneno.RnB.OrmKentallen.RelationClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.Interfaces;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;

namespace Renneno.RnB.OrmKentallen.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>Entity class which represents the entity 'Kental'.<br/><br/></summary>
	[Serializable]
	public class KentalEntity : CommonEntityBase, ISerializable, IKentalgroepChild, INaam, ISortNr, ISaved		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END	
	{
		private KentalGroepEntity _kentalGroep;
		private bool	_alwaysFetchKentalGroep, _alreadyFetchedKentalGroep, _kentalGroepReturnsNewIfNotFound;

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
        // __LLBLGENPRO_USER_CODE_REGION_END


		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		#region Class Constructor

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static KentalEntity()
		{
			SetupCustomPropertyHashtables();
		}
			
		/// <summary>CTor</summary>
		public KentalEntity()
		{
			InitClassEmpty(null);
		}


        /// <summary>CTor</summary>
        /// <param name="kentalId">PK value for Kental which data should be fetched into this Kental object</param>
		public KentalEntity(System.Guid kentalId) 
		{
			InitClassFetch(kentalId, null, null);
		}

        /// <summary>CTor</summary>
        /// <param name="kentalId">PK value for Kental which data should be fetched into this Kental object</param>
        /// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public KentalEntity(System.Guid kentalId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(kentalId, null, prefetchPathToUse);
		}
			
        /// <summary>CTor</summary>
        /// <param name="kentalId">PK value for Kental which data should be fetched into this Kental object</param>
        /// <param name="validator">The custom validator object for this KentalEntity</param>
		public KentalEntity(System.Guid kentalId, IValidator validator)
		{
			InitClassFetch(kentalId, validator, null);
		}

		/// <summary>CTor which is used during deserialization</summary>
		/// <param name="info">Serialization info object.</param>
		/// <param name="context">Serialization context.</param>
		protected KentalEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Restores the group reference and rehooks AfterSave, because event subscriptions are
			// not part of the serialized state.
			_kentalGroep = (KentalGroepEntity)info.GetValue("_kentalGroep", typeof(KentalGroepEntity));
			if(_kentalGroep!=null)
			{
				_kentalGroep.AfterSave+= new EventHandler(OnEntityAfterSave);
			}
			_kentalGroepReturnsNewIfNotFound = info.GetBoolean("_kentalGroepReturnsNewIfNotFound");
			_alwaysFetchKentalGroep = info.GetBoolean("_alwaysFetchKentalGroep");
			_alreadyFetchedKentalGroep = info.GetBoolean("_alreadyFetchedKentalGroep");

			// Field metadata is reattached only after the member fields are restored.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		#endregion

		/// <summary>Performs the desync setup when an FK field has been changed. The entity referenced based on the FK field will be dereferenced and sync info will be removed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((KentalFieldIndex)fieldIndex)
			{
				case KentalFieldIndex.KentalGroepId:
					// Changing the FK drops the stale group object and clears the fetched flag, so
					// the next access loads the group matching the new id.
					DesetupSyncKentalGroep(true, false);
					_alreadyFetchedKentalGroep = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>ready to use inheritance info provider instance.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Will perform post-ReadXml actions</summary>
		protected override void PostReadXmlFixups()
		{
			// After XML reading, the group counts as fetched only if the XML contained one;
			// otherwise the next access lazy-loads it.
			_alreadyFetchedKentalGroep = (_kentalGroep != null);
		}

  

		#region Custom Property Hashtable Setup
		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables() 
		{ 
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KentalId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KentalGroepId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("StartjaarTypeMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("StartjaarMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EindJaarTypeMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EindjaarMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FreqTypeMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FreqValueMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragTypeMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragEuroMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragEenheidMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragAantalMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("StartjaarTypeMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("StartjaarMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EindJaarTypeMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EindjaarMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FreqTypeMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FreqValueMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragTypeMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragEuroMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragEenheidMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragAantalMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Naam", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Opmerking", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SortNr", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HasFrequentieMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HasFrequentieMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HasKostenPerKeerMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HasKostenPerKeerMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HasStartjaarMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HasStartjaarMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HasEindjaarMin", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("HasEindjaarMax", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Saved", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Omstandigheden", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Bron", fieldHashtable);
		}
		#endregion


		#region Entity Relationship API Methods

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on. </summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is maped on</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on. </summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is maped on</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "KentalGroep":
					toReturn.Add(KentalEntity.Relations.KentalGroepEntityUsingKentalGroepId);
					break;
				default:
					break;
			}
			return toReturn;
		}

		#endregion


		#region ISerializable Members

		/// <summary>ISerializable member. Used by .NET remoting to get the data of this object and its sub graphs.
		/// Override to add custom serializable info. If base.MarkedForDeletion is true, the related entity is not serialized.</summary>
		/// <param name="info">Serialization Info object</param>
		/// <param name="context">Context info</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion is serialized without its group.
			info.AddValue("_kentalGroep", (!this.MarkedForDeletion?_kentalGroep:null));
			info.AddValue("_kentalGroepReturnsNewIfNotFound", _kentalGroepReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchKentalGroep", _alwaysFetchKentalGroep);
			info.AddValue("_alreadyFetchedKentalGroep", _alreadyFetchedKentalGroep);

			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END

			base.GetObjectData(info, context);
		}
		#endregion

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as a related entity.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "KentalGroep":
					_alreadyFetchedKentalGroep = true;
					this.KentalGroep = (KentalGroepEntity)entity;
					break;
			default:
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.
		/// Will also set the passed entity's property referring to this entity to this entity, for 1:1 relations.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of the field that is used for the relation.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "KentalGroep":
					SetupSyncKentalGroep(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property or removes it from the collection, if the related entity is a collection. If the property is a field, a default value for that field will
		/// be set, if available.</summary>
		/// <param name="relatedEntity">Entity to unset as a related entity.</param>
		/// <param name="fieldName">Fieldname of the releated entity.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "KentalGroep":
					DesetupSyncKentalGroep(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all directly depending entities, that means all entities directly referenced by this entity</summary>
		/// <returns>List of IEntity instances</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a list of all directly depended entities, that means all entities which directly depend on this entity.</summary>
		/// <returns>List of IEntity instances</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			if(_kentalGroep!=null)
			{
				toReturn.Add(_kentalGroep);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entities referenced as member by this entity.</summary>
		/// <returns>List of IEntity instances</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kentalId">PK value for Kental which data should be fetched into this Kental object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kentalId)
		{
			return FetchUsingPK(kentalId, null, null, null);
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kentalId">PK value for Kental which data should be fetched into this Kental object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kentalId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(kentalId, prefetchPathToUse, null, null);
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kentalId">PK value for Kental which data should be fetched into this Kental object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which can be null.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kentalId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(kentalId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kentalId">PK value for Kental which data should be fetched into this Kental object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which can be null.</param>
		/// <param name="excludedIncludedFields">The <see cref="ExcludeIncludeFieldsList"/> with the fields to exclude from or include in the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kentalId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(kentalId, prefetchPathToUse, contextToUse, excludedIncludedFields); 
		}

		/// <summary>Refetches this entity using the fields currently set as the search criteria to perform the fetch using the primary key value for this entity (it is  
		/// actually an update action and doesn't replace the entity object with a new one like FetchPolymorphic() does).</summary>
		/// <returns>True if Refetch succeeded, false otherwise</returns>
		/// <remarks>
		/// Will throw a PrimaryKeyNotDefinedException when the entity has no primary key.
		/// In that case use FetchPolymorphic() which will solve the problem automatically.
		/// </remarks>
		public override bool Refetch()
		{
			return Fetch(this.KentalId, null, null, null);
		}
	
		/// <summary> Test original value of the specified field against NULL</summary>
		public bool TestOriginalFieldValueForNull(KentalFieldIndex fieldIndex)
		{
			return (base.Fields[(int)fieldIndex].IsNull);
		}
		
		/// <summary> Test current value of the specified field against NULL</summary>
		public bool TestCurrentFieldValueForNull(KentalFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}


		/// <summary>Gets all relations of this entity.</summary>
		/// <returns>List of IEntityRelation instances</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new KentalRelations().GetAllRelations();
		}
				
		/// <summary>Gets / initializes the related entity of type 'KentalGroepEntity'</summary>
		/// <returns>Fetched related entity.</returns>
		public KentalGroepEntity GetSingleKentalGroep() { return GetSingleKentalGroep(false); }
				
		/// <summary>Gets / initializes the related entity of type 'KentalGroepEntity'</summary>
		/// <param name="forceFetch">When set to true, the related entity is always refetched from the database, ignoring any already fetched entity stored in this entity.</param>
		/// <returns>Fetched related entity.</returns>
		public virtual KentalGroepEntity GetSingleKentalGroep(bool forceFetch)
		{
			// Lazy load runs only when the group is not cached, or a refetch is forced, or
			// always-fetch is on. It never runs during (de)serialization or in design mode, so
			// those paths see only the stored reference.
			if( ( !_alreadyFetchedKentalGroep || forceFetch || _alwaysFetchKentalGroep) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				bool shouldProcessNewRelatedEntity = CheckIfLazyLoadingShouldOccur(Relations.KentalGroepEntityUsingKentalGroepId);
				
				KentalGroepEntity newEntity = new KentalGroepEntity();
				// The temporary group joins this entity's transaction so that the fetch reads
				// inside it. It is removed again below if nothing was fetched.
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(shouldProcessNewRelatedEntity)
				{
					fetchResult = newEntity.FetchUsingPK(this.KentalGroepId);
				}
				if(fetchResult)
				{
					if(this.ActiveContext!=null)
					{
						// With an active context, the context's existing instance for the same key
						// replaces the fresh copy, keeping one object per row.
						newEntity = (KentalGroepEntity)this.ActiveContext.Get(newEntity);
					}
					KentalGroep = newEntity;
				}
				else if(_kentalGroepReturnsNewIfNotFound)
				{
					// When no lazy load was allowed, an already-set group is kept and only a
					// missing one is replaced by the empty new instance.
					if(shouldProcessNewRelatedEntity || (!shouldProcessNewRelatedEntity && _kentalGroep==null))
					{
						KentalGroep = newEntity;
					}
				}
				else
				{
					KentalGroep = null;
				}

				// A failed fetch leaves the flag false, so the next access tries the database
				// again.
				_alreadyFetchedKentalGroep = fetchResult;
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					// not fetched database, remove from transaction. 
					this.Transaction.Remove(newEntity);
				}
			}
			return _kentalGroep;
		}


		/// <summary>Performs the insert of a new entity into the persistent storage, e.g. an RDBMS table. </summary>
		/// <returns>true if Insert succeeded, otherwise false</returns>
		protected override bool InsertEntity()
		{
			KentalDAO dao = (KentalDAO)CreateDAOInstance();		
			return dao.AddNew(base.Fields, this.Transaction);
		}

	
		/// <summary>Implementation of the routine which adds this entity to all available active contexts. Is called from AddToContext() so recursive
		/// relationships are traversed properly.</summary>
		protected override void AddInternalsToContext()
		{
			if(_kentalGroep!=null)
			{
				_kentalGroep.ActiveContext = base.ActiveContext;
			}
		}
		/// <summary>
		/// Performs the update of an existing entity in the persistent storage, e.g. an RDBMS table. 
		/// </summary>
		/// <returns>true if Update succeeded, otherwise false</returns>
		protected override bool UpdateEntity()
		{
			KentalDAO dao = (KentalDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, this.Transaction);
		}

		/// <summary>
		/// Performs the update of an existing entity as a subset of the total rows in the table
		/// in the persistent storage, e.g. an RDBMS table. 
		/// </summary>
		/// <param name="updateRestriction">Predicate expression used as filter for which rows to update</param>
		/// <returns>true if Update succeeded, otherwise false</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			KentalDAO dao = (KentalDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
            OnInitializing();

			base.Fields = CreateFields();
			// An entity built empty starts as new, so its first save is an insert.
			base.IsNew = true;
			base.Validator = validatorToUse;
		
			InitClassMembers();
            // __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
            // __LLBLGENPRO_USER_CODE_REGION_END									

            OnInitialized();
		}



		/// <summary>Creates the IEntityFields object for this type.</summary>
		/// <returns>A newly created IEntityFields object with the EntityType value EntityType.KentalEntity.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(OrmKentallen.EntityType.KentalEntity);
		}

		/// <summary>Creates a new ITransaction instance</summary>
		/// <param name="levelOfIsolation">Level of isolation.</param>
		/// <param name="name">Transaction name.</param>
		/// <returns>A newly created Transaction instance.</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates a new ITypeDefaultValue instance (or returns a singelton, depending on the implementation)</summary>
		/// <returns>A newly created ITypeDefaultValue instance.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>
		/// Gets all related data objects, stored in a Dictionary, keyed by property name.
		/// Only available after a fetch was done.
		/// </summary>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("KentalGroep", _kentalGroep);
			return toReturn;
		}


        /// <summary>Initializes the class with the passed in value for the PK field(s) and if not null, uses the passed in validator.</summary>
        /// <param name="kentalId">PK value for Kental which data should be fetched into this Kental object</param>
        /// <param name="validator">The custom validator object for this KentalEntity</param>
        /// <param name="prefetchPathToUse">The prefetch path to use</param>
        protected virtual void InitClassFetch(System.Guid kentalId, IValidator validator, IPrefetchPath prefetchPathToUse)
        {
            OnInitializing();
            base.Validator = validator;
            // Members are reset before the fetch, since the fetch may fill the group through a
            // prefetch path.
            InitClassMembers();
			base.Fields = CreateFields();
			bool wasSuccesful = Fetch(kentalId, prefetchPathToUse, null, null);
			// When no row is found for the key, the entity stays new, and saving it inserts it
			// under the supplied id.
			base.IsNew = !wasSuccesful;
            // __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
            // __LLBLGENPRO_USER_CODE_REGION_END

            OnInitialized();
        }


		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			_kentalGroep = null;
			// By default a missing group yields an empty new group rather than null.
			_kentalGroepReturnsNewIfNotFound = true;
			_alwaysFetchKentalGroep = false;
			_alreadyFetchedKentalGroep = false;

			PerformDependencyInjection();
		
			OnInitClassMembersComplete();
		}

		/// <summary>Removes the sync logic for member _kentalGroep</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncKentalGroep(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity(_kentalGroep, new PropertyChangedEventHandler(OnKentalGroepPropertyChanged), "KentalGroep", KentalEntity.Relations.KentalGroepEntityUsingKentalGroepId, true, signalRelatedEntity, "Kental", resetFKFields, new int[] { (int)KentalFieldIndex.KentalGroepId } );
			// The reference is cleared even when the base call had nothing to unhook.
			_kentalGroep = null;
		}

		/// <summary>setups the sync logic for member _kentalGroep</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncKentalGroep(IEntity relatedEntity)
		{
			// Reassigning the same instance is skipped, so the event wiring is not duplicated.
			if(_kentalGroep!=relatedEntity)
			{		
				// The previous group is detached first, including its FK reset, before the new one
				// is hooked.
				DesetupSyncKentalGroep(true, true);
				_kentalGroep = (KentalGroepEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity(_kentalGroep, new PropertyChangedEventHandler( OnKentalGroepPropertyChanged ), "KentalGroep", KentalEntity.Relations.KentalGroepEntityUsingKentalGroepId, true, ref _alreadyFetchedKentalGroep, new string[] { } );
			}
		}

		/// <summary>Handles property change notifications which are sent by entities which have a relationship with this entity and are sync'ed with a field in this entity.</summary>
		/// <param name="sender">The object which fired the event.</param>
		/// <param name="e">The actual event data</param>
		private void OnKentalGroepPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}
		/// <summary>Fetches the entity from the persistent storage. </summary>
		/// <param name="kentalId">PK value for Kental which data should be fetched into this Kental object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for the fetch, which can be null.</param>
		/// <param name="excludedIncludedFields">The excluded included fields.</param>
		/// <returns>true if Fetch succeeded, otherwise false</returns>
		private bool Fetch(System.Guid kentalId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				this.OnFetch();
				IDao dao = this.CreateDAOInstance();
				// The key is written straight into the field without change tracking, so the fetch
				// can use it as the search value.
				this.Fields[(int)KentalFieldIndex.KentalId].ForcedCurrentValueWrite(kentalId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success means the row was found: the field state becomes Fetched only when the
				// DAO loaded data.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws.
				this.OnFetchComplete();
			}
		}










		/// <summary>Creates a new instance of the DAO class for this entity</summary>
		/// <returns>A new instance of a "KentalDAO".</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateKentalDAO();
		}


		/// <summary>Creates a new instance of the entity factory related to this entity</summary>
		/// <returns>The factory to create entity instances with.</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new KentalEntityFactory();
		}
		#region Class Property Declarations


		/// <summary>Gets the relation objects used when navigating between related entities in the LLBLGenProModel</summary>
		public static Renneno.RnB.OrmKentallen.RelationClasses.KentalRelations Relations
		{
			get	{ return new Renneno.RnB.OrmKentallen.RelationClasses.KentalRelations(); }
		}

		/// <summary>Gets the custom properties hashtable for this entity type</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}


		/// <summary>Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'KentalGroepEntity' for this entity.</summary>
		public static IPrefetchPathElement PrefetchPathKentalGroep
		{
			get { return new PrefetchPathElement((IEntityCollection)(new KentalGroepCollection()), (IEntityRelation)GetRelationsForField("KentalGroep")[0], (int)OrmKentallen.EntityType.KentalEntity, (int)OrmKentallen.EntityType.KentalGroepEntity, 0, null, null, null, "KentalGroep", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}	

		/// <summary>Returns the full name for this entity, which is important for the DAO to find persistence info for this entity.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return "KentalEntity";}
		}

		/// <summary>Gets the custom properties hashtable for this entity type</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties;}
		}








































		/// <summary>Gets the custom properties hashtable per field for this entity type</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties hashtable per field for this entity type</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary>The KentalId property of the Entity Kental</summary>
		public virtual System.Guid KentalId
		{
			get { return (System.Guid)GetValue((int)KentalFieldIndex.KentalId, true); }
			set	{ SetValue((int)KentalFieldIndex.KentalId, value, true); }
		}

		/// <summary>The KentalGroepId property of the Entity Kental</summary>
		public virtual System.Guid KentalGroepId
		{
			get { return (System.Guid)GetValue((int)KentalFieldIndex.KentalGroepId, true); }
			set	{ SetValue((int)KentalFieldIndex.KentalGroepId, value, true); }
		}

		/// <summary>The StartjaarTypeMin property of the Entity Kental</summary>
		public virtual System.Int32 StartjaarTypeMin
		{
			get { return (System.Int32)GetValue((int)KentalFieldIndex.StartjaarTypeMin, true); }
			set	{ SetValue((int)KentalFieldIndex.StartjaarTypeMin, value, true); }
		}

		/// <summary>The StartjaarMin property of the Entity Kental</summary>
		public virtual System.Nullable<System.Int32> StartjaarMin
		{
			get { return (System.Nullable<System.Int32>)GetValue((int)KentalFieldIndex.StartjaarMin, false); }
			set	{ SetValue((int)KentalFieldIndex.StartjaarMin, value, true); }
		}

		/// <summary>The EindJaarTypeMin property of the Entity Kental</summary>
		public virtual System.Int32 EindJaarTypeMin
		{
			get { return (System.Int32)GetValue((int)KentalFieldIndex.EindJaarTypeMin, true); }
			set	{ SetValue((int)KentalFieldIndex.EindJaarTypeMin, value, true); }
		}

		/// <summary>The EindjaarMin property of the Entity Kental</summary>
		public virtual System.Nullable<System.Int32> EindjaarMin
		{
			get { return (System.Nullable<System.Int32>)GetValue((int)KentalFieldIndex.EindjaarMin, false); }
			set	{ SetValue((int)KentalFieldIndex.EindjaarMin, value, true); }
		}

		/// <summary>The FreqTypeMin property of the Entity Kental</summary>
		public virtual System.Int32 FreqTypeMin
		{
			get { return (System.Int32)GetValue((int)KentalFieldIndex.FreqTypeMin, true); }
			set	{ SetValue((int)KentalFieldIndex.FreqTypeMin, value, true); }
		}

		/// <summary>The FreqValueMin property of the Entity Kental</summary>
		public virtual System.Nullable<System.Int32> FreqValueMin
		{
			get { return (System.Nullable<System.Int32>)GetValue((int)KentalFieldIndex.FreqValueMin, false); }
			set	{ SetValue((int)KentalFieldIndex.FreqValueMin, value, true); }
		}

		/// <summary>The BedragTypeMin property of the Entity Kental</summary>
		public virtual System.Int32 BedragTypeMin
		{
			get { return (System.Int32)GetValue((int)KentalFieldIndex.BedragTypeMin, true); }
			set	{ SetValue((int)KentalFieldIndex.BedragTypeMin, value, true); }
		}

		/// <summary>The BedragEuroMin property of the Entity Kental</summary>
		public virtual Nullable<System.Decimal> BedragEuroMin
		{
			get { return (Nullable<System.Decimal>)GetValue((int)KentalFieldIndex.BedragEuroMin, false); }
			set	{ SetValue((int)KentalFieldIndex.BedragEuroMin, value, true); }
		}

		/// <summary>The BedragEenheidMin property of the Entity Kental</summary>
		public virtual System.String BedragEenheidMin
		{
			get { return (System.String)GetValue((int)KentalFieldIndex.BedragEenheidMin, true); }
			set	{ SetValue((int)KentalFieldIndex.BedragEenheidMin, value, true); }
		}

		/// <summary>The BedragAantalMin property of the Entity Kental</summary>
		public virtual Nullable<System.Single> BedragAantalMin
		{
			get { return (Nullable<System.Single>)GetValue((int)KentalFieldIndex.BedragAantalMin, false); }
			set	{ SetValue((int)KentalFieldIndex.BedragAantalMin, value, true); }
		}

		/// <summary>The StartjaarTypeMax property of the Entity Kental</summary>
		public virtual System.Int32 StartjaarTypeMax
		{
			get { return (System.Int32)GetValue((int)KentalFieldIndex.StartjaarTypeMax, true); }
			set	{ SetValue((int)KentalFieldIndex.StartjaarTypeMax, value, true); }
		}

		/// <summary>The StartjaarMax property of the Entity Kental</summary>
		public virtual System.Nullable<System.Int32> StartjaarMax
		{
			get { return (System.Nullable<System.Int32>)GetValue((int)KentalFieldIndex.StartjaarMax, false); }
			set	{ SetValue((int)KentalFieldIndex.StartjaarMax, value, true); }
		}

		/// <summary>The EindJaarTypeMax property of the Entity Kental</summary>
		public virtual System.Int32 EindJaarTypeMax
		{
			get { return (System.Int32)GetValue((int)KentalFieldIndex.EindJaarTypeMax, true); }
			set	{ SetValue((int)KentalFieldIndex.EindJaarTypeMax, value, true); }
		}

		/// <summary>The EindjaarMax property of the Entity Kental</summary>
		public virtual System.Nullable<System.Int32> EindjaarMax
		{
			get { return (System.Nullable<System.Int32>)GetValue((int)KentalFieldIndex.EindjaarMax, false); }
			set	{ SetValue((int)KentalFieldIndex.EindjaarMax, value, true); }
		}

		/// <summary>The FreqTypeMax property of the Entity Kental</summary>
		public virtual System.Int32 FreqTypeMax
		{
			get { return (System.Int32)GetValue((int)KentalFieldIndex.FreqTypeMax, true); }
			set	{ SetValue((int)KentalFieldIndex.FreqTypeMax, value, true); }
		}

		/// <summary>The FreqValueMax property of the Entity Kental</summary>
		public virtual System.Nullable<System.Int32> FreqValueMax
		{
			get { return (System.Nullable<System.Int32>)GetValue((int)KentalFieldIndex.FreqValueMax, false); }
			set	{ SetValue((int)KentalFieldIndex.FreqValueMax, value, true); }
		}

		/// <summary>The BedragTypeMax property of the Entity Kental</summary>
		public virtual System.Int32 BedragTypeMax
		{
			get { return (System.Int32)GetValue((int)KentalFieldIndex.BedragTypeMax, true); }
			set	{ SetValue((int)KentalFieldIndex.BedragTypeMax, value, true); }
		}

		/// <summary>The BedragEuroMax property of the Entity Kental</summary>
		public virtual Nullable<System.Decimal> BedragEuroMax
		{
			get { return (Nullable<System.Decimal>)GetValue((int)KentalFieldIndex.BedragEuroMax, false); }
			set	{ SetValue((int)KentalFieldIndex.BedragEuroMax, value, true); }
		}

		/// <summary>The BedragEenheidMax property of the Entity Kental</summary>
		public virtual System.String BedragEenheidMax
		{
			get { return (System.String)GetValue((int)KentalFieldIndex.BedragEenheidMax, true); }
			set	{ SetValue((int)KentalFieldIndex.BedragEenheidMax, value, true); }
		}

		/// <summary>The BedragAantalMax property of the Entity Kental</summary>
		public virtual Nullable<System.Single> BedragAantalMax
		{
			get { return (Nullable<System.Single>)GetValue((int)KentalFieldIndex.BedragAantalMax, false); }
			set	{ SetValue((int)KentalFieldIndex.BedragAantalMax, value, true); }
		}

		/// <summary>The Naam property of the Entity Kental</summary>
		public virtual System.String Naam
		{
			get { return (System.String)GetValue((int)KentalFieldIndex.Naam, true); }
			set	{ SetValue((int)KentalFieldIndex.Naam, value, true); }
		}

		/// <summary>The Opmerking property of the Entity Kental</summary>
		public virtual System.String Opmerking
		{
			get { return (System.String)GetValue((int)KentalFieldIndex.Opmerking, true); }
			set	{ SetValue((int)KentalFieldIndex.Opmerking, value, true); }
		}

		/// <summary>The SortNr property of the Entity Kental</summary>
		public virtual System.Int32 SortNr
		{
			get { return (System.Int32)GetValue((int)KentalFieldIndex.SortNr, true); }
			set	{ SetValue((int)KentalFieldIndex.SortNr, value, true); }
		}

		/// <summary>The HasFrequentieMin property of the Entity Kental</summary>
		public virtual System.Boolean HasFrequentieMin
		{
			get { return (System.Boolean)GetValue((int)KentalFieldIndex.HasFrequentieMin, true); }
			set	{ SetValue((int)KentalFieldIndex.HasFrequentieMin, value, true); }
		}

		/// <summary>The HasFrequentieMax property of the Entity Kental</summary>
		public virtual System.Boolean HasFrequentieMax
		{
			get { return (System.Boolean)GetValue((int)KentalFieldIndex.HasFrequentieMax, true); }
			set	{ SetValue((int)KentalFieldIndex.HasFrequentieMax, value, true); }
		}

		/// <summary>The HasKostenPerKeerMin property of the Entity Kental</summary>
		public virtual System.Boolean HasKostenPerKeerMin
		{
			get { return (System.Boolean)GetValue((int)KentalFieldIndex.HasKostenPerKeerMin, true); }
			set	{ SetValue((int)KentalFieldIndex.HasKostenPerKeerMin, value, true); }
		}

		/// <summary>The HasKostenPerKeerMax property of the Entity Kental</summary>
		public virtual System.Boolean HasKostenPerKeerMax
		{
			get { return (System.Boolean)GetValue((int)KentalFieldIndex.HasKostenPerKeerMax, true); }
			set	{ SetValue((int)KentalFieldIndex.HasKostenPerKeerMax, value, true); }
		}

		/// <summary>The HasStartjaarMin property of the Entity Kental</summary>
		public virtual System.Boolean HasStartjaarMin
		{
			get { return (System.Boolean)GetValue((int)KentalFieldIndex.HasStartjaarMin, true); }
			set	{ SetValue((int)KentalFieldIndex.HasStartjaarMin, value, true); }
		}

		/// <summary>The HasStartjaarMax property of the Entity Kental</summary>
		public virtual System.Boolean HasStartjaarMax
		{
			get { return (System.Boolean)GetValue((int)KentalFieldIndex.HasStartjaarMax, true); }
			set	{ SetValue((int)KentalFieldIndex.HasStartjaarMax, value, true); }
		}

		/// <summary>The HasEindjaarMin property of the Entity Kental</summary>
		public virtual System.Boolean HasEindjaarMin
		{
			get { return (System.Boolean)GetValue((int)KentalFieldIndex.HasEindjaarMin, true); }
			set	{ SetValue((int)KentalFieldIndex.HasEindjaarMin, value, true); }
		}

		/// <summary>The HasEindjaarMax property of the Entity Kental</summary>
		public virtual System.Boolean HasEindjaarMax
		{
			get { return (System.Boolean)GetValue((int)KentalFieldIndex.HasEindjaarMax, true); }
			set	{ SetValue((int)KentalFieldIndex.HasEindjaarMax, value, true); }
		}

		/// <summary>The Saved property of the Entity Kental</summary>
		public virtual System.DateTime Saved
		{
			get { return (System.DateTime)GetValue((int)KentalFieldIndex.Saved, true); }
			set	{ SetValue((int)KentalFieldIndex.Saved, value, true); }
		}

		/// <summary>The Omstandigheden property of the Entity Kental</summary>
		public virtual System.String Omstandigheden
		{
			get { return (System.String)GetValue((int)KentalFieldIndex.Omstandigheden, true); }
			set	{ SetValue((int)KentalFieldIndex.Omstandigheden, value, true); }
		}

		/// <summary>The Bron property of the Entity Kental</summary>
		public virtual System.String Bron
		{
			get { return (System.String)GetValue((int)KentalFieldIndex.Bron, true); }
			set	{ SetValue((int)KentalFieldIndex.Bron, value, true); }
		}

		/// <summary>Gets / sets related entity of type 'KentalGroepEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.<br/><br/></summary>
		[Browsable(false)]
		public virtual KentalGroepEntity KentalGroep
		{
			get { return GetSingleKentalGroep(false); }
			set
			{
				// During deserialization only the local sync is rebuilt, because the group's side
				// of the relation is restored from the stream itself.
				if(base.IsDeserializing)
				{
					SetupSyncKentalGroep(value);
				}
				else
				{
					if(value==null)
					{
						if(_kentalGroep != null)
						{
							// Detaching goes through the group, which calls back into this entity
							// to clear the reference and the sync.
							_kentalGroep.UnsetRelatedEntity(this, "Kental");
						}
					}
					else
					{
						if(_kentalGroep!=value)
						{
							// Attaching also goes through the group, which calls SetRelatedEntity
							// here, so both sides stay consistent. Assigning the same instance
							// again does nothing.
							value.SetRelatedEntity(this, "Kental");
						}
					}
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the related entity of type 'KentalGroep' should always be fetched from the database, ignoring
		/// already fetched instances stored in the Entity. On set: Sets whether the related entity 'KentalGroep' should ALWAYS be refetched.</summary>
		[Browsable(false)]
		public bool AlwaysFetchKentalGroep
		{
			get { return _alwaysFetchKentalGroep; }
			set { _alwaysFetchKentalGroep = value; }
		}

		/// <summary>Gets / sets a value indicating whether the related entity of type 'KentalGroep' has to be (lazily loaded) when accessed. On get: Obtains whether or not the related entity of type 'KentalGroep' is already fetched (loaded). Read the remarks on lazy loading for more information.
		/// On set: Sets whether the related entity of type 'KentalGroep' has already been fetched. Setting this property to false when the related entity has already been fetched will set the related entity property to null, thus maybe orphan the entity. When setting this property to false, the related entity property is not set to null when the related entity was already set to null.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKentalGroep
		{
			get { return _alreadyFetchedKentalGroep;}
			set 
			{
				// Resetting the flag from true to false also drops the cached group, forcing a
				// fresh lazy load on the next access.
				if(_alreadyFetchedKentalGroep && !value)
				{
					this.KentalGroep = null;
				}
				_alreadyFetchedKentalGroep = value;
			}
		}

		/// <summary>Gets / sets a value indicating whether a new entity of type 'KentalGroep' is returned when the related entity is not found in the database. If false, the relation returns null.</summary>
		[Browsable(false)]
		public bool KentalGroepReturnsNewIfNotFound
		{
			get	{ return _kentalGroepReturnsNewIfNotFound;}
			set	{ _kentalGroepReturnsNewIfNotFound = value; }
		}
		/// <summary>Returns false, as this entity is not an actual subtype. </summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		/// <summary>Returns the InheritanceHierarchyType value corresponding with the inheritance status of this entity</summary>
		[XmlIgnore]
		[Browsable(false)]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		/// <summary>Returns the OrmKentallen.EntityType enum value for this entity.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)OrmKentallen.EntityType.KentalEntity; }
		}
		#endregion

		#region Custom Entity code
		/// <summary>Returns a clone of this instance, created with _all_ fields marked as dirty. </summary>
		/// <param name="addCopySuffixToName">Adds "(kopie)" to een gekopieerde naam</param>
		/// <param name="createNewId">If true: also create a new Id (Uuid) else use existing Id</param>
		/// <returns>Clone of this instance</returns>
		public KentalEntity GetClone(bool addCopySuffixToName, bool createNewId)
		{
			// The clone's fields replace the ones from the constructor, so no field values are
			// shared by reference with this instance. The related group object is not copied.
			KentalEntity clone = new KentalEntity();
			clone.Fields = (IEntityFields)this.Fields.CloneAsDirty();
			// Appends the localised copy suffix in parentheses, for example "Naam (kopie)". A null
			// Naam becomes just the suffix.
			if (addCopySuffixToName) clone.Naam += string.Format(" ({0})", MUI.kopie);
			// IsNew is set after the field copy so that the next save inserts a row. Without a new
			// id, that insert reuses this entity's KentalId.
			clone.IsNew = true;
			if (createNewId) clone.KentalId = Guid.NewGuid();
			return clone;
		}

		/// <summary>
		/// Markiert die Entity und all ihre Felder als neu und geändert.
		/// </summary>
		public void MarkeerTreeAsNew()
		{
			// Eigenschaften
			this.Fields.IsDirty = true;
			// Eigenschaften entity
			this.IsDirty = true;
			// Both the fields and the entity are marked dirty and new, and every field is flagged
			// as changed, so a following save writes all columns as an insert.
			this.IsNew = true;

			// Alle Felder als geändert markieren
			for (int i = 0; i < this.Fields.Count; i++)
				this.Fields[i].IsChanged = true;
		}

		/// <summary>Gets the Project for this Kental Entity</summary>
		public KentalGroepEntity GetProject()
		{
			// Reads KentalGroep, which may trigger a lazy fetch. If the group cannot be loaded and
			// ReturnsNewIfNotFound is false, this is null and the call throws.
			return this.KentalGroep.GetProject();
		}

		/// <summary>
		/// Gibt den Namen dieses Entity-Types für die Usergui zurück
		/// </summary>
		public string UserFriendlyTypeName { get { return MUI.Basiskental; } }

		/// <summary>
		/// Gibt den Namen dieser Entity zurück.
		/// </summary>
		/// <returns>The Name of this Entity</returns>
		public override string ToString()
		{
			// Returns the stored name as is, which may be null.
			return Naam;
		}

		#endregion

		#region DTO helpers

		/// <summary>
		/// Bestimmt die mittlere Periodiciteit.
		/// </summary>
		/// <param name="freqType">Het <see cref="enmFreqType"/></param>
		/// <param name="freqValue">Periodiciteit</param>
		public void GetMeanFreq(out enmFreqType freqType, out int? freqValue)
		{
			// Mean frequency: each bound becomes occurrences per year (X_Per_YEAR n gives n,
			// YEARS_Per_X n gives 1/n, IRREGULAR gives 500), the two are averaged, and the mean
			// goes back to the coarsest matching type. A bound whose Has flag is false stays 0.
			double meanPeriodiciteit = 0;
			double freqMin = 0;
			double freqMax = 0;
			if (this.HasFrequentieMin)
			{
				switch ((enmFreqType)this.FreqTypeMin)
				{
					case enmFreqType.keerperjaar:
						freqMin = (int)this.FreqValueMin;
						break;
					case enmFreqType.jaarperkeer:
						// The int cast of FreqValueMin throws when the value is null, and a stored
						// 0 gives an infinite rate rather than an exception, because the division
						// is done in double.
						freqMin = 1d / (int)this.FreqValueMin;
						break;
					case enmFreqType.eenmalig:
						// 500 marks an irregular bound and is tested for later; it is not a real
						// rate.
						freqMin = 500;
						break;
				}
			}

			// The max bound is converted the same way as the min bound, so changes to one switch
			// must be made in both.
			if (this.HasFrequentieMax)
			{
				switch ((enmFreqType)this.FreqTypeMax)
				{
					case enmFreqType.keerperjaar:
						freqMax = (int)this.FreqValueMax;
						break;
					case enmFreqType.jaarperkeer:
						freqMax = 1d / (int)this.FreqValueMax;
						break;
					case enmFreqType.eenmalig:
						freqMax = 500;
						break;
					default:
						break;
				}
			}

			// Mindest- und Maximalfrequenz sind bekannt
			if (this.HasFrequentieMax && this.HasFrequentieMin)
			{
				// An irregular minimum or maximum short-circuits to IRREGULAR, so the 500 marker
				// is never averaged as a rate.
				if (freqMin == 500 || freqMax == 500)
				{
					freqType = enmFreqType.eenmalig;
					freqValue = null;
					return;
				}
				
				// The average is taken on rates, not on intervals. For example, 1 per 2 years
				// (0.5) and 1 per 10 years (0.1) give 0.3, which reports as 1 per 3 years, not 1
				// per 6.
				meanPeriodiciteit = (freqMin + freqMax) / 2;

				// A mean of exactly 1 takes the YEARS_Per_X branch and gives 1 per 1 year. Values
				// above 1 are rounded to whole occurrences, so 1.4 gives 1 per year.
				if (meanPeriodiciteit > 1)
				{
					freqType = enmFreqType.keerperjaar;
					freqValue = (int)System.Math.Round(meanPeriodiciteit, 0);
					return;
				}
				else
				{
					freqType = enmFreqType.jaarperkeer;
					// If both bounds converted to 0 (an unhandled type), 1/0 is infinity, and the
					// int cast of that is not a usable interval.
					freqValue = (int)System.Math.Round((1 / meanPeriodiciteit), 0);
					return;
				}
			}

			// With only one bound known, its own type and value pass through unchanged, including
			// a null value.
			if (this.HasFrequentieMin)
			{
				freqType = (enmFreqType)this.FreqTypeMin;
				freqValue = this.FreqValueMin;
				return;
			}
			if (this.HasFrequentieMax)
			{
				freqType = (enmFreqType)this.FreqTypeMax;
				freqValue = this.FreqValueMax;
				return;
			}

			// Keine der Werte wird definiert
			freqType = enmFreqType.onbekend;
			freqValue = null;
		}

		/// <summary>
		/// Leest de Periodiciteit Minimum uit het object en geeft deze terug als een double
		/// </summary>
		public double PeriodiciteitMin
		{
			get
			{
				// Unlike GetMeanFreq, this ignores HasFrequentieMin and converts the min bound
				// whenever its type matches. A null FreqValueMin throws on the int cast.
				switch ((enmFreqType)this.FreqTypeMin)
				{
					case enmFreqType.eenmalig:
						return 500;
					case enmFreqType.keerperjaar:
						return (int)this.FreqValueMin;
					case enmFreqType.jaarperkeer:
						return 1d / (int)this.FreqValueMin;
				}
				// Any type other than the three handled ones counts as rate 0.
				return 0;
			}
		}

		/// <summary>
		/// Leest de Periodiciteit Maximum uit het object en geeft deze terug als een double
		/// </summary>
		public double PeriodiciteitMax
		{
			get
			{
				// Mirrors PeriodiciteitMin for the max bound, with the same 500 marker and the
				// same 0 fallback.
				switch ((enmFreqType)this.FreqTypeMax)
				{
					case enmFreqType.eenmalig:
						return 500;
					case enmFreqType.keerperjaar:
						return (int)this.FreqValueMax;
					case enmFreqType.jaarperkeer:
						return 1d / (int)this.FreqValueMax;
				}
				return 0;
			}
		}

		/// <summary>
		/// Bestimmt den mittleren Bedrag pro Keer.
		/// </summary>
		/// <param name="bedragValue">Mittlerer Bedrag</param>
		/// <param name="bedragType">Typ des Bedrages, <see cref="enmBedragType"/>.</param>
		/// <param name="bedragAantal">Anzahl der Bedragvorkommen</param>
		/// <param name="bedragEenheid">Einheit des Bedrages</param>
		public void GetMeanKostenPerKeer(out enmBedragType bedragType, out decimal? bedragValue, out float? bedragAantal, out string bedragEenheid)
		{
			// Defaults returned when neither cost bound is flagged: NONE, null amount and count,
			// empty unit.
			bedragType = enmBedragType.onbekend;
			bedragValue = null;
			bedragAantal = null;
			bedragEenheid = String.Empty;

			// Bedragtyp kommt aus Minimum
			if (this.HasKostenPerKeerMin)
				bedragType = (enmBedragType)this.BedragTypeMin;
			else if (this.HasKostenPerKeerMax)
				bedragType = (enmBedragType)this.BedragTypeMax;

			// Mittelwert zuweisen
			if (this.HasKostenPerKeerMin && this.HasKostenPerKeerMax)
			{
				// Nullable addition: if either euro amount is null, the sum and so the mean are
				// null, even though both Has flags are set.
				decimal? eurosMinMax = this.BedragEuroMin + this.BedragEuroMax;
				bedragValue = (eurosMinMax / 2);
				// The count is averaged the same way, so one null count gives a null mean count.
				// Example: 3 and 4 give 3.5.
				float? aantalMinMax = this.BedragAantalMin + this.BedragAantalMax;
				bedragAantal = aantalMinMax / 2;
				// A unit is only reported for BASIS amounts. When both bounds exist, the min
				// bound's unit is used and BedragEenheidMax is ignored.
				if (bedragType == enmBedragType.pereenheid)
					bedragEenheid = this.BedragEenheidMin;

				return;
			}
			
			// nur Minimum oder Maximum vorhanden
			if (this.HasKostenPerKeerMin)
			{
				bedragValue = this.BedragEuroMin;
				bedragAantal = this.BedragAantalMin;
				if (bedragType == enmBedragType.pereenheid)
					bedragEenheid = this.BedragEenheidMin;

				return;
			}

			if (this.HasKostenPerKeerMax)
			{
				bedragValue = this.BedragEuroMax;
				bedragAantal = this.BedragAantalMax;
				if (bedragType == enmBedragType.pereenheid)
					bedragEenheid = this.BedragEenheidMax;

				return;
			}
		}

		/// <summary>
		/// Bestimmt das mittlere Startjaar.
		/// </summary>
		/// <param name="jaarType">Der Jahrestyp, <see cref="enmJaarType"/></param>
		/// <param name="startJaar">Mittlere Startjaar</param>
		public void GetMeanStartjaar(out enmJaarType jaarType, out int? startJaar)
		{
			// The start-year type is always reported as VASTE_START when any bound exists;
			// StartjaarTypeMin/Max are not consulted here.
			jaarType = enmJaarType.nazorgjaar;
			
			if (this.HasStartjaarMin && this.HasStartjaarMax)
			{
				// If either year is null, the sum is null and .Value throws
				// InvalidOperationException, even with both Has flags set.
				int? startjaarMinMax = this.StartjaarMin + this.StartjaarMax;
				// Integer mean rounded toward zero: 2020 and 2025 give 4045/2 = 2022.5, which
				// becomes 2022.
				startJaar = (int)((double)startjaarMinMax.Value / 2);
				return;
			}

			if (this.HasStartjaarMin)
			{
				startJaar = this.StartjaarMin; 
				return;
			}

			if (this.HasStartjaarMax)
			{
				startJaar = this.StartjaarMax;
				return;
			}

			// Without any start-year bound, both type and year are cleared.
			startJaar = null;
			jaarType = enmJaarType.onbekend;
		}

		/// <summary>
		/// Bestimmt das mittlere Eindjaar.
		/// </summary>
		/// <param name="jaarType">Der Jahrestyp, <see cref="enmJaarType"/></param>
		/// <param name="eindJaar">Mittlere Eindjaar</param>
		public void GetMeanEindjaar(out enmJaarType jaarType, out int? eindJaar)
		{
			// The end-year type comes from the min bound when it is present, otherwise from the
			// max bound. This type decides whether a year is reported at all.
			if (this.HasEindjaarMin)
			{
				jaarType = (enmJaarType)this.EindJaarTypeMin;
			}
			else if (this.HasEindjaarMax)
			{
				jaarType = (enmJaarType)this.EindJaarTypeMax;
			}
			else
			{
				jaarType = enmJaarType.onbekend;
				eindJaar = null;
			}

			// A fixed-duration end yields no year, whatever the stored end-year values are.
			if (jaarType == enmJaarType.eeuwigdurend)
			{
				eindJaar = null;
				return;
			}

			if (this.HasEindjaarMin && this.HasEindjaarMax)
			{
				// Same as the start year: a null year with its Has flag set makes .Value throw,
				// and the mean is truncated, so 2030 and 2035 give 2032.
				int? eindjaarMinMax = this.EindjaarMin + this.EindjaarMax;
				eindJaar = (int)((double)eindjaarMinMax.Value / 2);
				return;
			}

			if (this.HasEindjaarMin)
			{
				eindJaar = this.EindjaarMin;
				return;
			}

			if (this.HasEindjaarMax)
			{
				eindJaar = this.EindjaarMax;
				return;
			}

			// Reached only when no end-year bound exists; the type was already set to NONE above.
			eindJaar = null;
		}

		/// <summary>
		/// Liest Zeile zur Anzeige in der Benutzeroberfläche
		/// </summary>
		public string FrequentieText
		{
			// Always formats both bounds as "min - max", ignoring the Has flags, so an absent
			// bound is still rendered from its stored type and value.
			get { return string.Format("{0} - {1}"
				, Renneno.RnB.Common.Utils.GetFrequencyText((enmFreqType)this.FreqTypeMin, this.FreqValueMin)
				, Renneno.RnB.Common.Utils.GetFrequencyText((enmFreqType)this.FreqTypeMax, this.FreqValueMax)); }
		}

		/// <summary>
		/// Liest Zeile zur Anzeige in der Benutzeroberfläche
		/// </summary>
		public string PrijsPerKeerText
		{
			get 
			{
				// Both cost bounds are rendered regardless of HasKostenPerKeerMin/Max.
				return string.Format("{0} - {1}"
				, Renneno.RnB.Common.Utils.GetPrijsPerKeerText((enmBedragType)this.BedragTypeMin, this.BedragEuroMin, this.BedragAantalMin, this.BedragEenheidMin)
				, Renneno.RnB.Common.Utils.GetPrijsPerKeerText((enmBedragType)this.BedragTypeMax, this.BedragEuroMax, this.BedragAantalMax, this.BedragEenheidMax)
				);
			}
		}

		/// <summary>
		/// Liest Zeile zur Anzeige in der Benutzeroberfläche
		/// </summary>
		public string StartjaarText
		{
			// Uses the stored start-year types here, unlike GetMeanStartjaar, which always reports
			// VASTE_START.
			get { return 
					string.Format("{0} - {1}"
					, Renneno.RnB.Common.Utils.GetJaarText((enmJaarType)this.StartjaarTypeMin, this.StartjaarMin)
					, Renneno.RnB.Common.Utils.GetJaarText((enmJaarType)this.StartjaarTypeMax, this.StartjaarMax)); }
		}

		/// <summary>
		/// Liest Zeile zur Anzeige in der Benutzeroberfläche
		/// </summary>
		public string EindjaarText
		{
			get { return string.Format("{0} - {1}"
						, Renneno.RnB.Common.Utils.GetJaarText((enmJaarType)this.EindJaarTypeMin, this.EindjaarMin)
						, Renneno.RnB.Common.Utils.GetJaarText((enmJaarType)this.EindJaarTypeMax, this.EindjaarMax)); }
		}

		/// <summary>Gets the path of this entity, derived from the path of its KentalGroep. </summary>
		public string GetPath()
		{
			// Lazy-loads the group if needed. A null group, or a group path shorter than 2
			// characters, makes this throw.
			string kentalGroepPath = this.KentalGroep.GetPath();
			// Drops the last two characters of the group path. For example, a group path of length
			// 10 gives its first 8 characters.
			string path = kentalGroepPath.Substring(0, kentalGroepPath.Length - 2);
			return path;
		}

		/// <summary>
		/// Member names collection for use in Linq queries.
		/// </summary>
		public static class MemberNames
		{
			public static readonly string KentalGroep = "KentalGroep";
		}
		#endregion
	}
}
