namespace Renneno.RnB.OrmRaming.EntityClasses
{
    using Renneno.RnB.Common;
    using Renneno.RnB.Common.Interfaces;
    using Renneno.RnB.OrmRaming;
    using Renneno.RnB.OrmRaming.CollectionClasses;
    using Renneno.RnB.OrmRaming.Datataal;
    using Renneno.RnB.OrmRaming.DaoClasses;
    using Renneno.RnB.OrmRaming.FactoryClasses;
    using Renneno.RnB.OrmRaming.HelperClasses;
    using Renneno.RnB.OrmRaming.Interfaces;
    using Renneno.RnB.OrmRaming.RelationClasses;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using SD.LLBLGen.Pro.LinqSupportClasses;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Entity class which represents the entity &#39;SettingFasering&#39;.<br/><br/>
    /// </summary>
    [Serializable()]
    public class SettingFaseringEntity : CommonEntityBase, ISerializable, IKostengroepChild, INaam, IMultilingualEntity, IEntityExtra, System.ComponentModel.IEditableObject, ICurrentTaal, Renneno.RnB.OrmRaming.Interfaces.IProjectGetter
    {
        private CollectionClasses.FaseCollection _fase;
        private bool _alwaysFetchFase;
        private bool _alreadyFetchedFase;
        private KostenGroepEntity _kostenGroep;
        private bool _alwaysFetchKostenGroep;
        private bool _alreadyFetchedKostenGroep;
        private bool _kostenGroepReturnsNewIfNotFound;
        private static Dictionary<string, string> _customProperties;
        private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
        private MultilingualExtender m_multilingualExtender;
        public static class MemberNames
        {
            public static readonly string KostenGroep = "KostenGroep";
            public static readonly string Fase = "Fase";
        }
        
        /// <summary>
        /// The custom property dictionaries are built once per type, before the first use of the
        /// static members.
        /// </summary>
        static SettingFaseringEntity()
        {
            SettingFaseringEntity.SetupCustomPropertyHashtables();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingFaseringEntity"/> class.
        /// </summary>
        public SettingFaseringEntity()
        {
            this.InitClassEmpty(null);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingFaseringEntity"/> class.
        /// </summary>
        /// <param name="settingFaseringId">PK value for SettingFasering which data should be fetched into this SettingFasering object</param>
        public SettingFaseringEntity(System.Guid settingFaseringId)
        {
            this.InitClassFetch(settingFaseringId, null, null);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingFaseringEntity"/> class.
        /// </summary>
        /// <param name="settingFaseringId">PK value for SettingFasering which data should be fetched into this SettingFasering object</param>
        /// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
        public SettingFaseringEntity(System.Guid settingFaseringId, IPrefetchPath prefetchPathToUse)
        {
            this.InitClassFetch(settingFaseringId, null, prefetchPathToUse);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingFaseringEntity"/> class.
        /// </summary>
        /// <param name="settingFaseringId">PK value for SettingFasering which data should be fetched into this SettingFasering object</param>
        /// <param name="validator">The custom validator object for this SettingFaseringEntity</param>
        public SettingFaseringEntity(System.Guid settingFaseringId, IValidator validator)
        {
            this.InitClassFetch(settingFaseringId, validator, null);
        }
        
        /// <summary> CTor</summary>
        /// <param name="info">The info object to deserialize from.</param>
        /// <param name="context">The context object to deserialize from.</param>
        protected SettingFaseringEntity(SerializationInfo info, StreamingContext context) : 
                base(info, context)
        {
            // The field names read here must match those written in GetObjectData; renaming one on
            // only one side breaks deserialization.
            this._fase = ((CollectionClasses.FaseCollection)(info.GetValue("_fase", typeof(CollectionClasses.FaseCollection))));
            this._alwaysFetchFase = info.GetBoolean("_alwaysFetchFase");
            this._alreadyFetchedFase = info.GetBoolean("_alreadyFetchedFase");
            this._kostenGroep = ((KostenGroepEntity)(info.GetValue("_kostenGroep", typeof(KostenGroepEntity))));
            if ((this._kostenGroep != null))
            {
                // A deserialized cost group gets the after-save handler again, because event
                // subscriptions are not part of the serialized data.
                this._kostenGroep.AfterSave += new System.EventHandler(this.OnEntityAfterSave);
            }
            this._kostenGroepReturnsNewIfNotFound = info.GetBoolean("_kostenGroepReturnsNewIfNotFound");
            this._alwaysFetchKostenGroep = info.GetBoolean("_alwaysFetchKostenGroep");
            this._alreadyFetchedKostenGroep = info.GetBoolean("_alreadyFetchedKostenGroep");
            // Field and persistence information is restored at the end, after all members have
            // been read.
            this.FixupDeserialization(Renneno.RnB.OrmRaming.HelperClasses.FieldInfoProviderSingleton.GetInstance(), Renneno.RnB.OrmRaming.HelperClasses.PersistenceInfoProviderSingleton.GetInstance());
        }
        
        /// <summary>
        /// Performs the desync setup when a FK field is changed. It will disjoin the entity pointed by the FK field which is now changed and will set the fields which made the link.
        /// </summary>
        /// <param name="fieldIndex">fieldindex of the field which is set and which points to another entity.</param>
        protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
        {
            SettingFaseringFieldIndex enumTemp = ((SettingFaseringFieldIndex)(fieldIndex));
            // Changing KostenGroepId by hand means the attached cost group no longer matches the
            // key. It is detached without resetting the foreign key just written, and it is marked
            // as not fetched, so the next read loads the cost group for the new id.
            if ((enumTemp == SettingFaseringFieldIndex.KostenGroepId))
            {
                this.DesetupSyncKostenGroep(true, false);
                this._alreadyFetchedKostenGroep = false;
            }
            else
            {
                base.PerformDesyncSetupFKFieldChange(fieldIndex);
            }
        }
        
        /// <summary>
        /// Gets the inheritance info provider instance of the project this entity instance is located in.
        /// </summary>
        /// <returns>ORM provider specific inheritance info provider instance.</returns>
        protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
        {
            return Renneno.RnB.OrmRaming.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
        }
        
        /// <summary>
        /// Performs the post read actions for the entity after the entity is fetched. Will set the aleready fetched flags on the members fetched.
        /// </summary>
        protected override void PostReadXmlFixups()
        {
            // After reading from XML, a phase collection with at least one item counts as fetched.
            // An empty collection will be queried again when it is first read.
            this._alreadyFetchedFase = (this._fase.Count > 0);
            this._alreadyFetchedKostenGroep = (this._kostenGroep != null);
        }
        
        /// <summary>
        /// Creates a new RelationCollection instance with all real relations to perform prefetch paths. Is used by all Fetch which accept an IPrefetchPath object.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>The RelationCollection based on the fieldName passed in</returns>
        public override RelationCollection GetRelationsForFieldOfType(string fieldName)
        {
            return GetRelationsForField(fieldName);
        }
        
        /// <summary>
        /// Returns the relations for field.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>RelationCollection.</returns>
        public static RelationCollection GetRelationsForField(string fieldName)
        {
            // An unknown field name or null yields an empty collection instead of throwing.
            RelationCollection relations = new RelationCollection();
            string fieldNameSwitch = fieldName;
            if ((fieldNameSwitch != null))
            {
                if ((fieldNameSwitch == "KostenGroep"))
                {
                    relations.Add(Relations.KostenGroepEntityUsingKostenGroepId);
                }
                else
                {
                    if ((fieldNameSwitch == "Fase"))
                    {
                        relations.Add(Relations.FaseEntityUsingSettingFaseringId);
                    }
                }
            }
            return relations;
        }
        
        /// <summary> Custom serializer. Serializes the object into the passed SerializationInfo object. Which values of the entity are to be serialized is controlled by the ones which are currently in the entity as fields. This is controlled by the <see cref="ORMEntityBase.GetFieldsToSerialize"/> implementation. Fields which aren't selected by the query which fetched the entity aren't serialized, as they represent a projection of the resultset rather than the actual entity. If you want to have all fields serialized, make sure you specify that all fields have to be fetched when you fetch the entity. You control which fields are serialized by tweaking the ORMEntityBase.GetFieldsToSerialize implementation.</summary>
        /// <param name="info">The SerializationInfo object to add the values to.</param>
        /// <param name="context">Context info object.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // An entity marked for deletion serializes its phases and its cost group as null, so
            // the related graph is not carried along.
            info.AddValue("_fase", (!this.MarkedForDeletion ? this._fase : null));
            info.AddValue("_alwaysFetchFase", this._alwaysFetchFase);
            info.AddValue("_alreadyFetchedFase", this._alreadyFetchedFase);
            info.AddValue("_kostenGroep", (!this.MarkedForDeletion ? this._kostenGroep : null));
            info.AddValue("_kostenGroepReturnsNewIfNotFound", this._kostenGroepReturnsNewIfNotFound);
            info.AddValue("_alwaysFetchKostenGroep", this._alwaysFetchKostenGroep);
            info.AddValue("_alreadyFetchedKostenGroep", this._alreadyFetchedKostenGroep);
            base.GetObjectData(info, context);
        }
        
        /// <summary>
        ///  Sets the related entity property to the entity specified. If the propertyname specified is &quot;Fase&quot;, the related entities are added to the collection of related entities. If the property name specified is singular, the RelatedEntity property is set
        /// </summary>
        /// <param name="entity">The entity to set the related entity of</param>
        /// <param name="propertyName">Name of the property.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
        {
            string caseVariable = propertyName;
            if ((caseVariable != null))
            {
                if ((caseVariable == "KostenGroep"))
                {
                    // The flag is set before the assignment, so the property setter does not
                    // trigger a lazy load.
                    this._alreadyFetchedKostenGroep = true;
                    this.KostenGroep = ((KostenGroepEntity)(entity));
                }
                else
                {
                    if ((caseVariable == "Fase"))
                    {
                        // Fetched is set even when entity is null, so a prefetch that finds no
                        // phases still prevents another query.
                        this._alreadyFetchedFase = true;
                        if ((entity != null))
                        {
                            this.Fase.Add(((FaseEntity)(entity)));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///  Sets the related entity property to the entity specified.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="entity">The entity to set the related entity of, which is to be added to the Fase collection</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
        {
            string caseVariable = fieldName;
            if ((caseVariable != null))
            {
                if ((caseVariable == "KostenGroep"))
                {
                    this.SetupSyncKostenGroep(relatedEntity);
                }
                else
                {
                    if ((caseVariable == "Fase"))
                    {
                        this._fase.Add(((FaseEntity)(relatedEntity)));
                    }
                }
            }
        }
        
        /// <summary>
        /// Unsets the related entity property to the entity specified. If the property name specified is singular, the current value of the releated entity property is unset (so set to null)
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
        {
            string caseVariable = fieldName;
            if ((caseVariable != null))
            {
                if ((caseVariable == "KostenGroep"))
                {
                    this.DesetupSyncKostenGroep(false, true);
                }
                else
                {
                    if ((caseVariable == "Fase"))
                    {
                        base.PerformRelatedEntityRemoval(this._fase, relatedEntity, signalRelatedEntityManyToOne);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets a list of EntityReferences for entities which are depending on this entity or are dependent on this entity through relations defined in the assembly. Not recursive! Used for refetching purposes
        /// </summary>
        /// <returns>List of IEntity instances</returns>
        public override List<IEntity> GetDependingRelatedEntities()
        {
            List<IEntity> toReturn = new List<IEntity>();
            return toReturn;
        }
        
        /// <summary>
        /// Gets a list of EntityReferences for entities which this entity type has a relationship with, for which this entity is the FK holder. Not recursive! Used for refetching purposes
        /// </summary>
        /// <returns>List of IEntity instances</returns>
        public override List<IEntity> GetDependentRelatedEntities()
        {
            // The cost group is the only dependent entity returned, and only when one is attached.
            // The phases are reported through GetMemberEntityCollections instead.
            List<IEntity> toReturn = new List<IEntity>();
            if ((this._kostenGroep != null))
            {
                toReturn.Add(this._kostenGroep);
            }
            return toReturn;
        }
        
        /// <summary>
        /// Gets a list of EntityCollections for entities which are depending on this entity or this entity type has a relationship with, through the members defined in this Entity. Not recursive! Used by refetch to get all related data for this entity
        /// </summary>
        /// <returns>List of IEntityCollection objects</returns>
        public override List<IEntityCollection> GetMemberEntityCollections()
        {
            List<IEntityCollection> toReturn = new List<IEntityCollection>();
            toReturn.Add(this._fase);
            return toReturn;
        }
        
        /// <summary>
        /// Fetches the entity from the persistent storage using its PK value(s).
        /// </summary>
        /// <param name="settingFaseringId">PK value for SettingFasering which data should be fetched into this SettingFasering object</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool FetchUsingPK(System.Guid settingFaseringId)
        {
            return this.FetchUsingPK(settingFaseringId, null, null, null);
        }
        
        /// <summary>
        /// Fetches the entity from the persistent storage using its PK value(s), using the prefetch path specified.
        /// </summary>
        /// <param name="settingFaseringId">PK value for SettingFasering which data should be fetched into this SettingFasering object</param>
        /// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool FetchUsingPK(System.Guid settingFaseringId, IPrefetchPath prefetchPathToUse)
        {
            return this.FetchUsingPK(settingFaseringId, prefetchPathToUse, null, null);
        }
        
        /// <summary>
        /// Fetches the entity from the persistent storage using its PK value(s), using the prefetch path and context specified.
        /// </summary>
        /// <param name="settingFaseringId">PK value for SettingFasering which data should be fetched into this SettingFasering object</param>
        /// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
        /// <param name="contextToUse">The context to add the entity to if the fetch was successful</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool FetchUsingPK(System.Guid settingFaseringId, IPrefetchPath prefetchPathToUse, Context contextToUse)
        {
            return this.Fetch(settingFaseringId, prefetchPathToUse, contextToUse, null);
        }
        
        /// <summary>
        /// Fetches the entity from the persistent storage using its PK value(s), using the prefetch path, context and field exclusions specified.
        /// </summary>
        /// <param name="settingFaseringId">PK value for SettingFasering which data should be fetched into this SettingFasering object</param>
        /// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
        /// <param name="contextToUse">The context to add the entity to if the fetch was successful</param>
        /// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch. It can be null</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool FetchUsingPK(System.Guid settingFaseringId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
        {
            return this.Fetch(settingFaseringId, prefetchPathToUse, contextToUse, excludedIncludedFields);
        }
        
        /// <summary>
        /// Refetches the entity from the persistent storage using its PK value(s). Refetch is used to load or reload an entity after transactional actions etc.
        /// </summary>
        /// <returns>true if succeeded.</returns>
        public override bool Refetch()
        {
            // The entity is reloaded by its current primary key, without a prefetch path or
            // context, so related members are not reloaded here.
            return this.Fetch(this.SettingFaseringId, null, null, null);
        }
        
        /// <summary>
        /// Tests the original value for the field specified, given via the fieldindex as a boolean. Is only usable for fields having a type which can be null like Integer.  Used for Adapter Refetch method
        /// </summary>
        /// <param name="fieldIndex">the fieldindex to check in Fields</param>
        /// <returns>true if the value for Field in the OriginalValue array is null.</returns>
        public bool TestOriginalFieldValueForNull(SettingFaseringFieldIndex fieldIndex)
        {
            return base.Fields[((int)(fieldIndex))].IsNull;
        }
        
        /// <summary>
        /// Tests the current value for the field specified, given via the fieldindex as a bolean. Is only usable for fields having a type which can be null like Integer.  Used for Adapter Refetch method
        /// </summary>
        /// <param name="fieldIndex">the fieldindex to check in Fields</param>
        /// <returns>true if the value for Field in the CurrentValue array is null.</returns>
        public bool TestCurrentFieldValueForNull(SettingFaseringFieldIndex fieldIndex)
        {
            return base.CheckIfCurrentFieldValueIsNull(((int)(fieldIndex)));
        }
        
        /// <summary>
        /// Gets all related RelationInfo objects for all relations this type has.
        /// </summary>
        /// <returns>List of all relations of this entity type</returns>
        public override List<IEntityRelation> GetAllRelations()
        {
            List<IEntityRelation> toReturn = new List<IEntityRelation>();
            toReturn.AddRange(Relations.GetAllRelations());
            return toReturn;
        }
        
        /// <summary>
        /// Retrieves all related entities of type &#39;FaseEntity&#39; using the relation the adapter uses unless overruled using the defaultFactoryToUse parameter, and returns them as a collection. With the default EntityFactory instances of the adapter and it&#39;s factories, calling this method multiple times with forceFetch set to false is no problem. Only the first call will read from the database
        /// </summary>
        /// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the collection, and will refetch all related entities from the persistent storage</param>
        /// <returns>Collection with the related entities</returns>
        public FaseCollection GetMultiFase(bool forceFetch)
        {
            return this.GetMultiFase(forceFetch, this._fase.EntityFactoryToUse, null);
        }
        
        /// <summary>
        /// Retrieves all related entities of type &#39;FaseEntity&#39; using the relation the adapter uses unless overruled using the defaultFactoryToUse parameter, and returns them as a collection. With the default EntityFactory instances of the adapter and it&#39;s factories, calling this method multiple times with forceFetch set to false is no problem. Only the first call will read from the database
        /// </summary>
        /// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the collection, and will refetch all related entities from the persistent storage</param>
        /// <param name="filter">Extra filter to limit the FaseEntities to fetch</param>
        /// <returns>Collection with the related entities</returns>
        public FaseCollection GetMultiFase(bool forceFetch, IPredicateExpression filter)
        {
            return this.GetMultiFase(forceFetch, this._fase.EntityFactoryToUse, filter);
        }
        
        /// <summary>
        /// Retrieves all related entities of type &#39;FaseEntity&#39; using the relation the adapter uses unless overruled using the defaultFactoryToUse parameter, and returns them as a collection. With the default EntityFactory instances of the adapter and it&#39;s factories, calling this method multiple times with forceFetch set to false is no problem. Only the first call will read from the database
        /// </summary>
        /// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the collection, and will refetch all related entities from the persistent storage</param>
        /// <returns>Collection with the related entities</returns>
        public FaseCollection GetMultiFase(bool forceFetch, IEntityFactory entityFactoryToUse)
        {
            return this.GetMultiFase(forceFetch, entityFactoryToUse, null);
        }
        
        /// <summary>
        /// Retrieves all related entities of type &#39;FaseEntity&#39; using the relation the adapter uses unless overruled using the defaultFactoryToUse parameter, and using a predicateexpression which limits the set of FaseEntity to fetch, and returns them as a collection. With the default EntityFactory instances of the adapter and it&#39;s factories, calling this method multiple times with forceFetch set to false is no problem. Only the first call will read from the database
        /// </summary>
        /// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities in the collection, and will refetch all related entities from the persistent storage</param>
        /// <param name="filter">Extra filter to limit the FaseEntities to fetch</param>
        /// <returns>Collection with the related entities</returns>
        public virtual FaseCollection GetMultiFase(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
        {
            // The related phases are loaded only when they have not been fetched yet, when the
            // caller forces it, or when AlwaysFetchFase is set. Loading never happens while
            // serializing, deserializing or in design mode, so building or restoring the object
            // graph never queries the database.
            if ((((!this._alreadyFetchedFase 
                        || forceFetch) 
                        || this._alwaysFetchFase) 
                        && (!this.IsSerializing 
                        && (!this.IsDeserializing 
                        && !this.InDesignMode))))
            {
                // No actual fetch, this is used in prediction or explicit loading. This IsSerializing & IsDeserializing check is required in usage with SerializationHelper.
                if ((this.ParticipatesInTransaction 
                            && !this._fase.ParticipatesInTransaction))
                {
                    base.Transaction.Add(this._fase);
                }
                // The SupressClearInGetMulti property is set to true when another GetMulti routine has already emptied the collection. (Delete, getMultiManyToOne) 
                this._fase.SuppressClearInGetMulti = !forceFetch;
                if ((entityFactoryToUse != null))
                {
                    this._fase.EntityFactoryToUse = entityFactoryToUse;
                }
                this._fase.GetMultiManyToOne(this, filter);
                // The suppress flag is reset straight after the fetch, so later fetches on the
                // collection clear it as usual.
                this._fase.SuppressClearInGetMulti = false;
                // This is set even when the query returns no rows, so an empty result is not
                // queried again until the fetch is forced or AlwaysFetchFase is set.
                this._alreadyFetchedFase = true;
            }
            return this._fase;
        }
        
        /// <summary>
        /// Sets the collection parameters for the collection for &#39;Fase&#39;. These settings will be taken into account when the property Fase is requested or GetMultiFase is called.
        /// </summary>
        /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
        /// <param name="sortClauses">Specification of the sort order, found in the public static field &#39;SortExpressionStatics&#39; on the generated Static class.</param>
        public virtual void SetCollectionParametersFase(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
        {
            // set the sort clauses
            this._fase.SortClauses = sortClauses;
            // Set other collection parameters
            this._fase.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
        }
        
        /// <summary>
        /// Retrieves the related entity of type &#39;KostenGroepEntity&#39;, using a relation of type &#39;n:1&#39;
        /// </summary>
        /// <returns>A fetched entity of type &#39;KostenGroepEntity&#39; which is related to this entity.</returns>
        public KostenGroepEntity GetSingleKostenGroep()
        {
            return this.GetSingleKostenGroep(false);
        }
        
        /// <summary>
        /// Retrieves the related entity of type &#39;KostenGroepEntity&#39;, using a relation of type &#39;n:1&#39;
        /// </summary>
        /// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity, and will refetch the entity from the persistent storage</param>
        /// <returns>A fetched entity of type &#39;KostenGroepEntity&#39; which is related to this entity.</returns>
        public virtual KostenGroepEntity GetSingleKostenGroep(bool forceFetch)
        {
            // This uses the same load rules as GetMultiFase: the related entity is loaded when not
            // yet fetched, when forced, or when always-fetch is set, and never during
            // serialization, deserialization or in design mode.
            if ((((!this._alreadyFetchedKostenGroep 
                        || forceFetch) 
                        || this._alwaysFetchKostenGroep) 
                        && (!this.IsSerializing 
                        && (!this.IsDeserializing 
                        && !this.InDesignMode))))
            {
                // The framework decides whether lazy loading is allowed for this relation. If it
                // is not, no query is run and fetchResult stays false.
                bool performLazyLoading = base.CheckIfLazyLoadingShouldOccur(Relations.KostenGroepEntityUsingKostenGroepId);
                KostenGroepEntity newEntity = new KostenGroepEntity();
                if (this.ParticipatesInTransaction)
                {
                    // The probe entity is enlisted before the fetch so that the fetch runs inside
                    // the current transaction.
                    base.Transaction.Add(newEntity);
                }
                bool fetchResult = false;
                if (performLazyLoading)
                {
                    // The cost group is looked up by this entity's KostenGroepId foreign key
                    // value.
                    fetchResult = newEntity.FetchUsingPK(this.KostenGroepId);
                }
                if (fetchResult)
                {
                    if ((base.ActiveContext != null))
                    {
                        // When a context is active, the instance already held in the context for
                        // the same key is used instead, so one cost group is represented by a
                        // single object within that context.
                        newEntity = ((KostenGroepEntity)(base.ActiveContext.Get(newEntity)));
                    }
                    this.KostenGroep = newEntity;
                }
                else
                {
                    // When the fetch fails, the reference is replaced only if a load was actually
                    // attempted, or if nothing is attached yet. An entity set by hand while lazy
                    // loading is off is kept.
                    if ((performLazyLoading 
                                || ((this._kostenGroep == null) 
                                && !performLazyLoading)))
                    {
                        // With ReturnsNewIfNotFound set to true (the default from
                        // InitClassMembers), a failed lookup yields an empty new KostenGroepEntity
                        // instead of null.
                        if (this._kostenGroepReturnsNewIfNotFound)
                        {
                            this.KostenGroep = newEntity;
                        }
                        else
                        {
                            this.KostenGroep = null;
                        }
                    }
                }
                // The flag is cleared after a failed lookup, so the next read tries the database
                // again.
                this._alreadyFetchedKostenGroep = fetchResult;
                if ((this.ParticipatesInTransaction 
                            && !fetchResult))
                {
                    // A probe entity that was not found is removed from the transaction again, so
                    // a failed lookup leaves nothing in the transaction.
                    base.Transaction.Remove(newEntity);
                }
            }
            return this._kostenGroep;
        }
        
        /// <summary>
        /// Performs the insert action of a new Entity to the persistent storage.
        /// </summary>
        /// <returns>true if succeeded, false otherwise</returns>
        protected override bool InsertEntity()
        {
            // The insert uses the current fields and the entity's transaction, if it has one.
            SettingFaseringDAO dao = ((SettingFaseringDAO)(this.CreateDAOInstance()));
            return dao.AddNew(base.Fields, base.Transaction);
        }
        
        /// <summary>
        /// Adds the internals to the active context.
        /// </summary>
        protected override void AddInternalsToContext()
        {
            // The phase collection always follows the active context. The cost group follows only
            // when one is attached.
            this._fase.ActiveContext = base.ActiveContext;
            if ((this._kostenGroep != null))
            {
                this._kostenGroep.ActiveContext = base.ActiveContext;
            }
        }
        
        /// <summary>
        /// Performs the update action of an existing Entity to the persistent storage.
        /// </summary>
        /// <returns>true if succeeded, false otherwise</returns>
        protected override bool UpdateEntity()
        {
            SettingFaseringDAO dao = ((SettingFaseringDAO)(this.CreateDAOInstance()));
            return dao.UpdateExisting(base.Fields, base.Transaction);
        }
        
        /// <summary>
        /// Performs the update action of an existing Entity to the persistent storage.
        /// </summary>
        /// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
        /// <returns>true if succeeded, false otherwise</returns>
        protected override bool UpdateEntity(IPredicate updateRestriction)
        {
            // updateRestriction limits the update, for example for a concurrency check. When it
            // does not match, no row is updated and false is returned.
            SettingFaseringDAO dao = ((SettingFaseringDAO)(this.CreateDAOInstance()));
            return dao.UpdateExisting(base.Fields, base.Transaction, updateRestriction);
        }
        
        /// <summary>
        /// Initializes the class with empty data, as if it is a new Entity.
        /// </summary>
        /// <param name="validatorToUse">Validator to use.</param>
        protected virtual void InitClassEmpty(IValidator validatorToUse)
        {
            this.OnInitializing();
            base.Fields = this.CreateFields();
            base.IsNew = true;
            base.Validator = validatorToUse;
            this.InitClassMembers();
            this.OnInitialized();
        }
        
        /// <summary>
        /// Creates entity fields object for this entity. Used in constructor to setup this entity in a polymorphic scenario.
        /// </summary>
        protected virtual IEntityFields CreateFields()
        {
            return EntityFieldsFactory.CreateEntityFieldsObject(Renneno.RnB.OrmRaming.EntityType.SettingFaseringEntity);
        }
        
        /// <summary>
        /// Creates a new transaction object
        /// </summary>
        /// <param name="levelOfIsolation">The level of isolation.</param>
        /// <param name="name">The name.</param>
        protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
        {
            return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
        }
        
        /// <summary>
        /// Creates the ITypeDefaultValue instance used to provide default values for value types
        /// </summary>
        protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
        {
            return new Renneno.RnB.OrmRaming.HelperClasses.TypeDefaultValue();
        }
        
        /// <summary>
        /// Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.
        /// </summary>
        /// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
        public override Dictionary<string, object> GetRelatedData()
        {
            Dictionary<string, object> toReturn = new Dictionary<string, object>();
            toReturn.Add("KostenGroep", this._kostenGroep);
            toReturn.Add("Fase", this._fase);
            return toReturn;
        }
        
        /// <summary>
        /// Initializes the the entity and fetches the data related to the entity in this entity.
        /// </summary>
        /// <param name="settingFaseringId">PK value for SettingFasering which data should be fetched into this SettingFasering object</param>
        /// <param name="validator">The validator object for this SettingFaseringEntity</param>
        /// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
        protected virtual void InitClassFetch(System.Guid settingFaseringId, IValidator validator, IPrefetchPath prefetchPathToUse)
        {
            this.OnInitializing();
            base.Validator = validator;
            // The member collections are created before the fetch, so a prefetch path can fill
            // them.
            this.InitClassMembers();
            base.Fields = this.CreateFields();
            // The fields must exist before Fetch, because Fetch writes the key into them. IsNew
            // stays true when no row is found, so saving would insert a row with that key.
            bool wasSuccesful = this.Fetch(settingFaseringId, prefetchPathToUse, null, null);
            base.IsNew = !wasSuccesful;
            this.OnInitialized();
        }
        
        /// <summary>
        /// Initializes the class members
        /// </summary>
        private void InitClassMembers()
        {
            // The phase collection is created here, together with the link back to this entity, so
            // Fase is never null on a constructed instance.
            this._fase = new CollectionClasses.FaseCollection(new FaseEntityFactory());
            this._fase.SetContainingEntityInfo(this, "SettingFasering");
            this._alwaysFetchFase = false;
            this._alreadyFetchedFase = false;
            this._kostenGroep = null;
            // By default a cost group that is not found is returned as a new empty entity instead
            // of null.
            this._kostenGroepReturnsNewIfNotFound = true;
            this._alwaysFetchKostenGroep = false;
            this._alreadyFetchedKostenGroep = false;
            this.PerformDependencyInjection();
            this.OnInitClassMembersComplete();
        }
        
        /// <summary>
        /// Initializes the hashtables for the entity type and entity field custom properties.
        /// </summary>
        private static void SetupCustomPropertyHashtables()
        {
            SettingFaseringEntity._customProperties = new Dictionary<string, string>();
            SettingFaseringEntity._fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> fieldHashtable = null;
            fieldHashtable = new Dictionary<string, string>();
            // Each mapped field gets its own empty dictionary, so lookups by field name succeed
            // even though no custom properties are defined.
            SettingFaseringEntity._fieldsCustomProperties.Add("SettingFaseringId", fieldHashtable);
            fieldHashtable = new Dictionary<string, string>();
            SettingFaseringEntity._fieldsCustomProperties.Add("KostenGroepId", fieldHashtable);
            fieldHashtable = new Dictionary<string, string>();
            SettingFaseringEntity._fieldsCustomProperties.Add("FaseringOptie", fieldHashtable);
        }
        
        /// <summary>
        /// Removes the sync logic for member _kostenGroep
        /// </summary>
        /// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
        /// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
        private void DesetupSyncKostenGroep(bool signalRelatedEntity, bool resetFKFields)
        {
            // This removes the property-changed handler, detaches this entity from the cost group,
            // and may reset KostenGroepId, depending on resetFKFields. The field is cleared
            // afterwards in all cases.
            base.PerformDesetupSyncRelatedEntity(this._kostenGroep, new PropertyChangedEventHandler(this.OnKostenGroepPropertyChanged), "KostenGroep", Relations.KostenGroepEntityUsingKostenGroepId, true, signalRelatedEntity, "SettingFasering", resetFKFields, new int[] { ((int)(SettingFaseringFieldIndex.KostenGroepId)) });
            this._kostenGroep = null;
        }
        
        /// <summary>
        /// Setup the sync logic for member _kostenGroep
        /// </summary>
        /// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
        private void SetupSyncKostenGroep(IEntity relatedEntity)
        {
            // Setting up the same instance again is skipped, so its event handler is not
            // registered twice.
            if ((this._kostenGroep != relatedEntity))
            {
                // The old cost group is detached first, signalled, and its foreign key fields
                // reset, before the new one is attached.
                this.DesetupSyncKostenGroep(true, true);
                this._kostenGroep = ((KostenGroepEntity)(relatedEntity));
                base.PerformSetupSyncRelatedEntity(this._kostenGroep, new PropertyChangedEventHandler(this.OnKostenGroepPropertyChanged), "KostenGroep", Relations.KostenGroepEntityUsingKostenGroepId, true, ref this._alreadyFetchedKostenGroep, new string[] { });
            }
        }
        
        /// <summary>
        /// Handles property change events of properties in a related entity.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKostenGroepPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Fetches the entity from the persistent storage using its PK value(s).
        /// </summary>
        /// <param name="settingFaseringId">PK value for SettingFasering which data should be fetched into this SettingFasering object</param>
        /// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
        /// <param name="contextToUse">The context to add the entity to if the fetch was successful</param>
        /// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch. It can be null</param>
        /// <returns>True if successful, false otherwise.</returns>
        private bool Fetch(System.Guid settingFaseringId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
        {
            try
            {
                this.OnFetch();
                IDao dao = this.CreateDAOInstance();
                // The key is written with a forced write, so it is set even on an entity that is
                // already fetched, before the DAO loads the row for that key.
                base.Fields[((int)(SettingFaseringFieldIndex.SettingFaseringId))].ForcedCurrentValueWrite(settingFaseringId);
                dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
                // Success means that a row was found and the fields are now in the Fetched state.
                return (base.Fields.State == EntityState.Fetched);
            }
            finally
            {
                // OnFetchComplete runs even when the fetch throws, so fetch start and completion
                // always pair up.
                this.OnFetchComplete();
            }
        }
        
        /// <summary>
        /// Creates the DAO instance for this type
        /// </summary>
        protected override IDao CreateDAOInstance()
        {
            return DAOFactory.CreateSettingFaseringDAO();
        }
        
        /// <summary>
        /// Creates the entity factory for this type.
        /// </summary>
        protected override IEntityFactory CreateEntityFactory()
        {
            return new SettingFaseringEntityFactory();
        }
        
        /// <summary>
        /// The relations object holding all relations of this entity with other entity classes.
        /// </summary>
        public static SettingFaseringRelations Relations
        {
            get
            {
                // Every read creates a new relations object, so callers never share or modify one
                // instance.
                return new SettingFaseringRelations();
            }
        }
        
        /// <summary>
        /// Gets the custom properties for this entity type.
        /// </summary>
        /// <returns>A name-value pair List</returns>
        public static Dictionary<string, string> CustomProperties
        {
            get
            {
                return SettingFaseringEntity._customProperties;
            }
        }
        
        /// <summary>
        /// Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type &#39;Fase&#39;  for this entity.
        /// </summary>
        /// <returns>Ready to use IPrefetchPathElement implementation.</returns>
        public static IPrefetchPathElement PrefetchPathFase
        {
            get
            {
                // The prefetch path element takes the first relation for the field; it depends on
                // GetRelationsForField returning exactly one relation for "Fase".
                return new PrefetchPathElement(new CollectionClasses.FaseCollection(), ((IEntityRelation)(GetRelationsForField("Fase")[0])), 10, 2, 0, null, null, null, "Fase", RelationType.OneToMany);
            }
        }
        
        /// <summary>
        /// Creates a new PrefetchPathElement object which contains all the information to prefetch the related entity of type &#39;KostenGroep&#39; for this entity.
        /// </summary>
        /// <returns>Ready to use IPrefetchPathElement implementation.</returns>
        public static IPrefetchPathElement PrefetchPathKostenGroep
        {
            get
            {
                // Same as for the phases: the first relation registered for "KostenGroep" is used.
                return new PrefetchPathElement(new CollectionClasses.KostenGroepCollection(), ((IEntityRelation)(GetRelationsForField("KostenGroep")[0])), 10, 4, 0, null, null, null, "KostenGroep", RelationType.ManyToOne);
            }
        }
        
        /// <summary>
        /// Gets / sets related entity of type &#39;KostenGroepEntity&#39; which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.
        /// </summary>
        [Browsable(false)]
        public virtual KostenGroepEntity KostenGroep
        {
            get
            {
                return this.GetSingleKostenGroep();
            }
            // Outside deserialization, assignment goes through the cost group side:
            // SetRelatedEntity and UnsetRelatedEntity on the cost group call back into this
            // entity, which updates both sides of the relation and the foreign key. During
            // deserialization the reference is wired directly.
            set
            {
                if (this.IsDeserializing)
                {
                    this.SetupSyncKostenGroep(value);
                }
                else
                {
                    // Assigning null detaches the current cost group, if there is one. Assigning
                    // null when nothing is attached does nothing.
                    if ((value == null))
                    {
                        if ((this._kostenGroep != null))
                        {
                            this._kostenGroep.UnsetRelatedEntity(this, "SettingFasering");
                        }
                    }
                    else
                    {
                        // Assigning the instance that is already attached is a no-op.
                        if ((value != this._kostenGroep))
                        {
                            value.SetRelatedEntity(this, "SettingFasering");
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// returns the AlwaysFetch flag for the member referenced by the property with the name specified. If the property is not available for this entity, it will return false
        /// </summary>
        /// <param name="propertyName">the name of the property to get the AlwaysFetch flag of</param>
        /// <remarks>Used by The Generic code for fetching data for reflective invocation.</remarks>
        [Browsable(false)]
        public bool AlwaysFetchFase
        {
            get
            {
                return this._alwaysFetchFase;
            }
            set
            {
                this._alwaysFetchFase = value;
            }
        }
        
        /// <summary>
        /// returns the AlreadyFetched flag for the member referenced by the property with the name specified. If the property is not available for this entity, it will return false
        /// </summary>
        /// <param name="propertyName">the name of the property to get the AlreadyFetched flag of</param>
        /// <remarks>Used by The Generic code for fetching data for reflective invocation.</remarks>
        [Browsable(false)]
        public bool AlreadyFetchedFase
        {
            get
            {
                return this._alreadyFetchedFase;
            }
            set
            {
                // Setting the flag from true to false also empties the loaded phases, so the next
                // read refetches them from the database.
                if (((this._alreadyFetchedFase 
                            && (value == false)) 
                            && (this._fase != null)))
                {
                    this._fase.Clear();
                }
                this._alreadyFetchedFase = value;
            }
        }
        
        /// <summary>
        /// returns the AlwaysFetch flag for the member referenced by the property with the name specified. If the property is not available for this entity, it will return false
        /// </summary>
        /// <param name="propertyName">the name of the property to get the AlwaysFetch flag of</param>
        /// <remarks>Used by The Generic code for fetching data for reflective invocation.</remarks>
        [Browsable(false)]
        public bool AlwaysFetchKostenGroep
        {
            get
            {
                return this._alwaysFetchKostenGroep;
            }
            set
            {
                this._alwaysFetchKostenGroep = value;
            }
        }
        
        /// <summary>
        /// returns the AlreadyFetched flag for the member referenced by the property with the name specified. If the property is not available for this entity, it will return false
        /// </summary>
        /// <param name="propertyName">the name of the property to get the AlreadyFetched flag of</param>
        /// <remarks>Used by The Generic code for fetching data for reflective invocation.</remarks>
        [Browsable(false)]
        public bool AlreadyFetchedKostenGroep
        {
            get
            {
                return this._alreadyFetchedKostenGroep;
            }
            set
            {
                // Resetting the flag from true to false also detaches the cost group, so the next
                // read loads it again.
                if ((this._alreadyFetchedKostenGroep 
                            && (value == false)))
                {
                    this.KostenGroep = null;
                }
                this._alreadyFetchedKostenGroep = value;
            }
        }
        
        /// <summary>
        /// Gets / sets a value of true if the related entity &#39;KostenGroepEntity&#39; should return a new instance if the fetch action didn&#39;t find the requested entity. If false, and a fetch action is issued, related entity will be null if fetch yielded no data.
        /// </summary>
        [Browsable(false)]
        public bool KostenGroepReturnsNewIfNotFound
        {
            get
            {
                return this._kostenGroepReturnsNewIfNotFound;
            }
            set
            {
                this._kostenGroepReturnsNewIfNotFound = value;
            }
        }
        
        /// <summary>
        /// Returns true if this entity class is or inherits from another entity class.
        /// </summary>
        protected override bool LLBLGenProIsSubType
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Returns true if this entity instance is a subtype in the hierarchy this entity is a member of. It will return false when this entity is a supertype in the hierarchy.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
        {
            get
            {
                return InheritanceHierarchyType.None;
            }
        }
        
        /// <summary>
        /// Gets the name of this entity type.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public override string LLBLGenProEntityName
        {
            get
            {
                return "SettingFaseringEntity";
            }
        }
        
        /// <summary>
        /// Gets the unique identifier of the class per designated project. It&#39;s the ordinal number of the entity element in the project.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public override int LLBLGenProEntityTypeValue
        {
            get
            {
                return ((int)(Renneno.RnB.OrmRaming.EntityType.SettingFaseringEntity));
            }
        }
        
        /// <summary>
        /// Gets the custom properties for this entity type
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public override Dictionary<string, string> CustomPropertiesOfType
        {
            get
            {
                return SettingFaseringEntity.CustomProperties;
            }
        }
        
        /// <summary>
        /// Gets the custom properties for the fields of this entity type. The returned collection isn&#39;t live, meaning it isn&#39;t actually bound to the live collection of custom properties. If changes are made to the custom properties and those changes have to be reflected into the collection. SetFieldsCustomProperties() has to be called with this returned collection
        /// </summary>
        /// <returns>Collection of field names and their custom properties</returns>
        [Browsable(false)]
        [XmlIgnore()]
        public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
        {
            get
            {
                return SettingFaseringEntity.FieldsCustomProperties;
            }
        }
        
        /// <summary> Gets the custom properties for the fields of this entity type</summary>
        /// <returns>A name-value pair List, for all fields</returns>
        public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
        {
            get
            {
                return SettingFaseringEntity._fieldsCustomProperties;
            }
        }
        
        /// <summary>
        /// The SettingFaseringId property of the Entity SettingFasering
        /// </summary>
        /// <remarks>Mapped on  table field: &quot;SettingFasering&quot;.&quot;SettingFaseringID&quot;.<br/>
        /// Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
        public virtual System.Guid SettingFaseringId
        {
            get
            {
                return ((System.Guid)(this.GetValue(((int)(SettingFaseringFieldIndex.SettingFaseringId)), true)));
            }
            set
            {
                this.SetValue(((int)(SettingFaseringFieldIndex.SettingFaseringId)), value, true);
            }
        }
        
        /// <summary>
        /// The KostenGroepId property of the Entity SettingFasering
        /// </summary>
        /// <remarks>Mapped on  table field: &quot;SettingFasering&quot;.&quot;KostenGroepID&quot;.<br/>
        /// Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
        public virtual System.Guid KostenGroepId
        {
            get
            {
                return ((System.Guid)(this.GetValue(((int)(SettingFaseringFieldIndex.KostenGroepId)), true)));
            }
            set
            {
                this.SetValue(((int)(SettingFaseringFieldIndex.KostenGroepId)), value, true);
            }
        }
        
        /// <summary>
        /// The FaseringOptie property of the Entity SettingFasering
        /// </summary>
        /// <remarks>Mapped on  table field: &quot;SettingFasering&quot;.&quot;FaseringOptie&quot;.<br/>
        /// Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
        public virtual int FaseringOptie
        {
            get
            {
                return ((int)(this.GetValue(((int)(SettingFaseringFieldIndex.FaseringOptie)), true)));
            }
            set
            {
                this.SetValue(((int)(SettingFaseringFieldIndex.FaseringOptie)), value, true);
            }
        }
        
        /// <summary>
        /// Gets the collection of related entities of type &#39;SettingFaseringEntity&#39; to &#39;FaseEntity&#39;
        /// </summary>
        public virtual FaseCollection Fase
        {
            get
            {
                return this.GetMultiFase(false);
            }
        }
        
        /// <summary>
        /// add delegate for EntityDeleted event
        /// </summary>
        public event EventHandler DeleteSucceeded;
        
        /// <summary>
        /// Fires an event after the entity is deleted. Event handlers are supposed to listen to ORM&#39;s internal audit log events and thus are only supposed to listen to the OnAuditDeleteOfEntity event method.
        /// </summary>
        public override void OnAuditDeleteOfEntity()
        {
            // Subscribers are notified before the base audit runs, with null as event arguments.
            if ((this.DeleteSucceeded != null))
            {
                this.DeleteSucceeded(this, null);
            }
            base.OnAuditDeleteOfEntity();
        }
        
        /// <summary>
        /// add delegate for EntityLoaded event
        /// </summary>
        public event EventHandler FetchCompleted;
        
        /// <summary>
        /// Fires an event after the entity is fetched/loaded. Event handlers are supposed to listen to ORM&#39;s internal audit log events and thus are only supposed to listen to the OnAuditLoadOfEntity event method.
        /// </summary>
        public override void OnAuditLoadOfEntity()
        {
            // Subscribers are notified before the base audit runs, with null as event arguments.
            if ((this.FetchCompleted != null))
            {
                this.FetchCompleted(this, null);
            }
            base.OnAuditLoadOfEntity();
        }
        
        /// <summary>
        /// Gets the Enumerated jaartype of this Entity
        /// </summary>
        public enmJaarType StartjaarType
        {
            get
            {
                // This value is constant for every instance of this entity type.
                return enmJaarType.nazorgjaar;
            }
        }
        
        /// <summary>
        /// Gets the user friendly name of the type of this Entity (for instance ProjectEntity becomes Project).
        /// </summary>
        public string UserFriendlyTypeName
        {
            get
            {
                return ((string)(Common.MUI.InstellingenFasering));
            }
        }
        
        /// <summary>
        /// The display name is fixed and comes from the resources, so assigning a name always
        /// throws NotSupportedException.
        /// </summary>
        public string Naam
        {
            get
            {
                return ((string)(Common.MUI.InstellingenFasering));
            }
            set
            {
                throw new System.NotSupportedException();
            }
        }
        
        /// <summary>
        /// Gets the Name which contains both name and Niveau.
        /// </summary>
        public override string ToString()
        {
            // Reading KostenGroep may lazily fetch the cost group from the database.
            return (Common.MUI.InstellingenFasering + (" " + this.KostenGroep.GetFullName()));
        }

        /// <summary>
        /// Maakt een heel nieuwe SettingFasering aan (reeel dezelfde in de session)
        /// Maakt ook een nieuwe fase aan, niet dezelfde
        /// dus notatie returnwaarde : Sf(1)--->Fase(nieuw)
        /// </summary>
        public SettingFaseringEntity GetClone()
        {
            // Builds a new setting with new phases. The copy gets a new primary key, and each
            // phase gets a new FaseId and points at the new setting. The source entity and its
            // phases are not modified, apart from Fase being lazily fetched when it is first read.
            SettingFaseringEntity newSf = new SettingFaseringEntity();
            // CloneAsDirty copies every field value and marks it changed, so a later save writes
            // all columns in the insert, including the KostenGroepId foreign key, which still
            // points at the same cost group.
            newSf.Fields = this.Fields.CloneAsDirty();
            // This must be set after Fields is replaced, so that saving performs an insert and not
            // an update of the source row.
            newSf.IsNew = true;
            // A new key is set after cloning the fields; without it the insert would reuse the
            // source's SettingFaseringId and collide with the existing row.
            newSf.SettingFaseringId = Guid.NewGuid();

            // This runs after the new key is set, so any extra cloning work already sees the
            // copy's final id.
            ORMExtensionMethods.DoExtraCloningWork(this, newSf);

            // SF has FASE's
            for (int i = 0; i < this.Fase.Count; i++)
            {
                FaseEntity fase = new FaseEntity();
                fase.Fields = this.Fase[i].Fields.CloneAsDirty();
                // Fields were just cloned from the source phase, so FaseId still holds the source
                // id here; it is kept in IdBeforeCloningTmp before a fresh id replaces it, so the
                // copy can be matched back to the phase it came from.
                fase.IdBeforeCloningTmp = fase.FaseId;
                fase.FaseId = Guid.NewGuid();
                fase.IsNew = true;
                // The foreign key is set to the new setting's id, so each copied phase belongs to
                // the copy and not to the source.
                fase.SettingFaseringId = newSf.SettingFaseringId;
                // The phase is added to the new setting's collection, so the phases are saved
                // together with the new setting.
                newSf.Fase.Add(fase);
                // This is called after the copy's FaseId and SettingFaseringId are final, so the
                // extra work sees the new ids.
                ORMExtensionMethods.DoExtraCloningWork(this.Fase[i], fase);
            }

            return newSf;
        }

        /// <summary>
        /// Nodig om de tree weer op te zetten..
        /// </summary>
        public void MarkeerTreeAsNew()
        {
            this.IsDirty = true;
            this.IsNew = true;
            // IsNew alone would insert only the changed fields; flagging every field makes the
            // insert write all column values.
            for (int i = 0; i < this.Fields.Count; i++)
            {
                this.Fields[i].IsChanged = true;
            }
            // Reading Fase may fetch the phases first, so the phases stored in the database are
            // also marked as new.
            for (int i = 0; i < this.Fase.Count; i++)
            {
                this.Fase[i].MarkeerTreeAsNew();
            }
        }

        #region IProjectGetter Members

        /// <summary>
        /// The project is resolved through the cost group, which may be fetched lazily on first
        /// access.
        /// </summary>
        public KostenGroepEntity GetProject()
        {
            return this.KostenGroep.GetProject();
        }

        /// <summary>
        /// The cost periods are resolved through the cost group for the given phase id.
        /// </summary>
        public CollectionClasses.KostenPeriodeCollection GetPeriodenRelated(Guid faseId)
        {
            return this.KostenGroep.GetAllKostenperiodes(faseId);
        }

        #endregion

        #region MultilingualEntity Members

        /// <summary>
        /// The extender is created on first access and then reused for this instance.
        /// </summary>
        public MultilingualExtender MultilingualExtender
        {
            // Lazy load aanroepen.
            get { return m_multilingualExtender ?? (m_multilingualExtender = new MultilingualExtender(this)); }
        }

        #endregion

        /// <summary>
        /// The language comes from the project each time it is read, so it follows changes on the
        /// project.
        /// </summary>
        public enmTaalIso CurrentTaal
        {
            get { return this.GetProject().CurrentTaal; }
        }
    }
}
