///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 3.0
// Code is generated on: 1-8-2013 21:18:07
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.DaoClasses;


namespace Renneno.RnB.OrmRaming.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'Fase'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class FaseEntity : CommonEntityBase
		, System.Runtime.Serialization.ISerializable, global::Renneno.RnB.Common.Interfaces.ISortNr, Renneno.RnB.OrmRaming.Datataal.IMultilingualEntity, Renneno.RnB.Common.Interfaces.IEntityExtra, Renneno.RnB.Common.Interfaces.ICurrentTaal, Renneno.RnB.OrmRaming.Interfaces.IProjectGetter
	{
		private SettingFaseringEntity _settingFasering;
		private bool	_alwaysFetchSettingFasering, _alreadyFetchedSettingFasering, _settingFaseringReturnsNewIfNotFound;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		/// <summary>Event signalling that entity delete was succeeded </summary>
		public event EventHandler DeleteSucceeded;
		/// <summary>Event signalling that the entity was succesfully fetched</summary>
		public event EventHandler FetchCompleted;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or a derived class is constructed. </summary>
		static FaseEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public FaseEntity()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="faseId">PK value for Fase which data should be fetched into this Fase object.</param>
		public FaseEntity(System.Guid faseId)
		{
			InitClassFetch(faseId, null, null);
		}
		
		/// <summary> CTor</summary>
		/// <param name="faseId">PK value for Fase which data should be fetched into this Fase object.</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch</param>
		public FaseEntity(System.Guid faseId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(faseId, null, prefetchPathToUse);
		}
				
		/// <summary> CTor</summary>
		/// <param name="faseId">PK value for Fase which data should be fetched into this Fase object.</param>
		/// <param name="validator">The custom validator object for this FaseEntity</param>
		public FaseEntity(System.Guid faseId, IValidator validator)
		{
			InitClassFetch(faseId, validator, null);
		}
		
		/// <summary>Protected CTor for deserialization</summary>
		#if !CF
		protected 
		#else
		public 
		#endif
		FaseEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_settingFasering = (SettingFaseringEntity)info.GetValue("_settingFasering", typeof(SettingFaseringEntity));
			if(_settingFasering!=null)
			{
				_settingFasering.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_settingFaseringReturnsNewIfNotFound = info.GetBoolean("_settingFaseringReturnsNewIfNotFound");
			_alwaysFetchSettingFasering = info.GetBoolean("_alwaysFetchSettingFasering");
			_alreadyFetchedSettingFasering = info.GetBoolean("_alreadyFetchedSettingFasering");

			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup when a FK field value is changed via a SetValue() call, for field FaseId</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((FaseFieldIndex)fieldIndex)
			{
				case FaseFieldIndex.SettingFaseringId:
					DesetupSyncSettingFasering(true, false);
					_alreadyFetchedSettingFasering = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in. Is a singleton provider.</summary>
		/// <returns>Inheritance info provider singleton instance</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
		
		/// <summary>Post processing of the Xml data so the in-memory objects are correctly referred to in their per-relation lists. Called by ReadXml after all data was fetched.</summary>
		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedSettingFasering = (_settingFasering != null);
		}
		

		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return FaseEntity.GetRelationsForField(fieldName);
		}
		
		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "SettingFasering":
					toReturn.Add(Relations.SettingFaseringEntityUsingSettingFaseringId);
					break;
				default:
					break;
			}
			return toReturn;
		}
	
#if !CF
		/// <summary>Implements the GetObjectData function of the ISerializable interface.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_settingFasering", (!this.MarkedForDeletion?_settingFasering:null));
			info.AddValue("_settingFaseringReturnsNewIfNotFound", _settingFaseringReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchSettingFasering", _alwaysFetchSettingFasering);
			info.AddValue("_alreadyFetchedSettingFasering", _alreadyFetchedSettingFasering);

			base.GetObjectData(info, context);
		}
#endif
				
		

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "SettingFasering":
					_alreadyFetchedSettingFasering = true;
					this.SettingFasering = (SettingFaseringEntity)entity;
					break;
				default:
					break;
			}
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <remarks>Used by EntityCollection.Add().</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "SettingFasering":
					SetupSyncSettingFasering(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property. If the property is a collection, it will remove the entity specified if found.</summary>
		/// <remarks>Used by EntityCollection.Remove() and EntityCollection.OnRemoveFromCode(). Also unsets the related entity's foreign key field(s) if signalRelatedEntityManyToOne is set.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "SettingFasering":
					DesetupSyncSettingFasering(false, true);
					break;
				default:
					break;
			}
		}
		
		/// <summary>Gets a list of all entities which depend on (directly or indirectly) this entity, sorted by dependency in the correct delete order</summary>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary>Gets a list of all entities which are depended upon by this entity</summary>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			if (_settingFasering!=null)
			{
				toReturn.Add(_settingFasering);
			}

			return toReturn;
		}
		
		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();

			return toReturn;
		}
		
		/// <summary>Performs a PK values based fetch of the entity.</summary>
		/// <remarks>After this call has successfully executed, the Fields.State property is set to EntityState.InDB.</remarks>
		/// <remarks>Will set properties of this entity with the values of the passed in Entity instance.</remarks>
		/// <param name="faseId">PK value 1 of Fase to fetch.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid faseId)
		{
			return FetchUsingPK(faseId, (IPrefetchPath)null, null, null);
		}
		
		/// <summary>Performs a PK values based fetch of the entity.</summary>		
		/// <remarks>After this call has successfully executed, the Fields.State property is set to EntityState.InDB.</remarks>
		/// <remarks>Will set properties of this entity with the values of the passed in Entity instance.</remarks>
		/// <param name="faseId">PK value 1 of Fase to fetch.</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid faseId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(faseId, prefetchPathToUse, null, null);
		}

		/// <summary>Performs a PK values based fetch of the entity.</summary>		
		/// <remarks>After this call has successfully executed, the Fields.State property is set to EntityState.InDB.</remarks>
		/// <remarks>Will set properties of this entity with the values of the passed in Entity instance.</remarks>
		/// <param name="faseId">PK value 1 of Fase to fetch.</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid faseId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(faseId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary>Performs a PK values based fetch of the entity.</summary>		
		/// <remarks>After this call has successfully executed, the Fields.State property is set to EntityState.InDB.</remarks>
		/// <remarks>Will set properties of this entity with the values of the passed in Entity instance.</remarks>
		/// <param name="faseId">PK value 1 of Fase to fetch.</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <param name="excludedIncludedFields">Fields to exclude/include during fetch</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid faseId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(faseId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary>Refetches the entity using the PK value or the FK values currently available in the entity. When used with a transaction, it will refetch the entity inside that transaction.</summary>
		/// <remarks>Refetch will reconstruct the Apply filters and the Include filters of this call. Refetch is only possible when the entity has been fetched from the persistent storage.</remarks>
		/// <returns>True if the fetch succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			return Fetch(this.FaseId, null, null, null);
		}
		
		/// <summary>Tests if the current field value of the field with index specified was null</summary>
		/// <param name="fieldIndex">Index of the field to test</param>
		/// <returns>true if null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(FaseFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Tests if the current field value of the field with index specified was null</summary>
		/// <param name="fieldIndex">Index of the field to test</param>
		/// <returns>true if null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(FaseFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		/// <summary>Returns all foreign key information from all the entity fields in this entity which represent a foreign key in the database.</summary>
		/// <returns>A list of EntityRelation objects representing all foreign key information which apply to this entity.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new FaseRelations().GetAllRelations();
		}
		
		/// <summary> Retrieves the related entity of type 'SettingFaseringEntity' stored in the .SettingFasering property. Lazy Loads the related entity property, ifthe EntityState of this entity is not 'New', not 'Deleted' and no IPrefetchPath is active</summary>
		/// <returns>SettingFaseringEntity</returns>
		public SettingFaseringEntity GetSingleSettingFasering()
		{
			return GetSingleSettingFasering(false);
		}
		
		/// <summary> Retrieves the related entity of type 'SettingFaseringEntity' stored in the .SettingFasering property, lazy Loads if not already available and if the entity is not new, deleted and no IPrefetchPath is active</summary>
		/// <remarks>Will lazy load the .SettingFasering property.</remarks>
		/// <param name="forceFetch">When set to true, it will discard any in-memory cached version of the related entity and will refetch it from the persistent storage. If false, a refetch only happens if the in-memory cached version is out-of-synch with the persistent storage.</param>
		/// <returns>SettingFaseringEntity</returns>
		public virtual SettingFaseringEntity GetSingleSettingFasering(bool forceFetch)
		{
			if( ( !_alreadyFetchedSettingFasering || forceFetch || _alwaysFetchSettingFasering) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				bool shouldProcessLazyLoad = base.CheckIfLazyLoadingShouldOccur(Relations.SettingFaseringEntityUsingSettingFaseringId);
				SettingFaseringEntity newEntity = new SettingFaseringEntity();
				if(base.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(shouldProcessLazyLoad)
				{
					fetchResult = newEntity.FetchUsingPK(this.SettingFaseringId);
				}
				if(fetchResult)
				{
					if(this.ActiveContext != null)
					{
						newEntity = (SettingFaseringEntity)this.ActiveContext.Get(newEntity);
					}
					this.SettingFasering = newEntity;
				}
				else
				{
					if(_settingFaseringReturnsNewIfNotFound)
					{
						// The entity returned is SettingFaseringEntity to be used during lazy loading.
						// We can safely re-use this newEntity as a representation of a non-existent
						// related entity.  This way we can also keep track of what the primary key
						// fields are which is important if this new entity is saved. Otherwise, the
						// generated query to save this entity would not update any entities because
						// the WHERE clause would refer to non-existent data in the persistent storage.
						if(shouldProcessLazyLoad || (!shouldProcessLazyLoad && _settingFasering == null))
						{
							this.SettingFasering = newEntity;
						}
					}
					else
					{
						this.SettingFasering = null;
					}
				}
				_alreadyFetchedSettingFasering = fetchResult;
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
				}
			}
			return _settingFasering;
		}
		
		/// <summary>Performs the insert of the entity in the persistent storage. Called from within Save()</summary>
		/// <returns>True if succeeded</returns>
		protected override bool InsertEntity()
		{
			FaseDAO dao = (FaseDAO)CreateDAOInstance();
			return dao.AddNew(base.Fields, this.Transaction);
		}
		
		/// <summary>Performs a check if the sub-graph of this entity (sub-graph = all entities which are referred to by this entity's FK fields) is dirty and should be saved.</summary>
		protected override void AddInternalsToContext()
		{
			if(_settingFasering != null)
			{
				_settingFasering.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Performs the update of the entity in the persistent storage. Called from within Save()</summary>
		/// <returns>True if succeeded</returns>
		protected override bool UpdateEntity()
		{
			FaseDAO dao = (FaseDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, this.Transaction);
		}

		/// <summary>Performs the update with a filter predicate of the entity in the persistent storage. Called from within Save()</summary>
		/// <param name="updateRestriction">Predicate expression to use for the filter portion of the update query</param>
		/// <returns>true if successful, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			FaseDAO dao = (FaseDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator object to use for this entity, can be null</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();
			
			OnInitialized();
		}

		/// <summary>Creates the Fields collection for this entity and initializes all IEntityField objects inside the collection.</summary>
		/// <returns>A new IEntityFields object with all IEntityField objects initialized.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.FaseEntity);
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>
		/// Creates the type default value provider instance to use
		/// </summary>
		/// <returns></returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		
		/// <summary>Gets all related data objects, stored in member variables of this entity. (iow: all objects related to this objects via 1:1 or M:1)</summary>
		/// <returns>Dictionary of related entities, with as key the name of the member variable holding the reference and as value the reference itself.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("SettingFasering", _settingFasering);
			return toReturn;
		}
		
		/// <summary>Initializes the class members</summary>
		/// <param name="faseId">PK value for Fase which data should be fetched into this Fase object.</param>
		/// <param name="validator">The validator object for this FaseEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid faseId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			
			// precondition: PK fields 'faseId' are not null, otherwise an exception will be thrown
			bool wasSuccesful = Fetch(faseId, prefetchPathToUse, null, null);
			this.IsNew = !wasSuccesful;
			OnInitialized();
		}
		
		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			_settingFasering = null;
			_settingFaseringReturnsNewIfNotFound = true;
			_alwaysFetchSettingFasering = false;
			_alreadyFetchedSettingFasering = false;
			PerformDependencyInjection();
			
			OnInitClassMembersComplete();
		}
		
		/// <summary>Initializes all PropertyChangedHandler handlers.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;

			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FaseId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SettingFaseringId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Duur", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SortNr", fieldHashtable);
		}
		
		/// <summary>Removes the sync logic for member _settingFasering</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncSettingFasering(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _settingFasering, new PropertyChangedEventHandler( OnSettingFaseringPropertyChanged ), "SettingFasering", Relations.SettingFaseringEntityUsingSettingFaseringId, true, signalRelatedEntity, "Fase", resetFKFields, new int[] { (int)FaseFieldIndex.SettingFaseringId } );		
			_settingFasering = null;
		}
	
		/// <summary> setups the sync logic for member _settingFasering</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncSettingFasering(IEntity relatedEntity)
		{
			if(_settingFasering!=relatedEntity)
			{		
				DesetupSyncSettingFasering(true, true);
				_settingFasering = (SettingFaseringEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _settingFasering, new PropertyChangedEventHandler( OnSettingFaseringPropertyChanged ), "SettingFasering", Relations.SettingFaseringEntityUsingSettingFaseringId, true, ref _alreadyFetchedSettingFasering, new string[] {  } );
			}
		}

		/// <summary>
		/// Handles property change notifications on the properties of related entities
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSettingFaseringPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			string toCall = string.Empty;
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}


		/// <summary>
		/// Fetches the entity from the persistent storage. Fetch uses the 'constructor' fetch logic, meaning, specifying the PK value for this entity.
		/// </summary>
		/// <param name="faseId">PK value for Fase which data should be fetched into this Fase object.</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetch</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <param name="excludedIncludedFields">Fields to exclude/include during fetch</param>
		/// <returns></returns>
		private bool Fetch(System.Guid faseId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				this.Fields[(int)FaseFieldIndex.FaseId].ForcedCurrentValueWrite(faseId);
				
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);				
				return (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		/// <summary>Creates a new DAO instance so code which is in the base class can instantiate the correct DAO to use</summary>
		/// <returns>Instance of the DAO to use for this type</returns>
		protected override IDao CreateDAOInstance() 
		{
			return DAOFactory.CreateFaseDAO();
		}
	
		/// <summary>Creates a new Entity factory instance so code which is in the base class can instantiate the correct Entity Factory to use</summary>
		/// <returns>Instance of the Entity Factory to use for this type</returns>
		protected override IEntityFactory CreateEntityFactory() 
		{
			return new FaseEntityFactory();
		}
		#region Class Property Declarations
		/// <summary>Gets the custom properties hashtable per field, which contains custom properties set per field in the entity designer.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties { get { return _fieldsCustomProperties;} }

		/// <summary>Gets the custom properties hashtable which contains custom properties set in the entity designer for this entity and its fields.</summary>
		public static Dictionary<string, string> CustomProperties {get { return _customProperties;}}

		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static FaseRelations Relations { get { return new FaseRelations(); } }

		/// <summary>Returns a prefetch path element which can be used for eager loading of the related entity(ies) specified by one of the properties on this class.</summary>
		public static IPrefetchPathElement PrefetchPathSettingFasering
		{
			get
			{
				return new PrefetchPathElement((IEntityCollection)(new SettingFaseringCollection()),
					(IEntityRelation)GetRelationsForField("SettingFasering")[0], (int)Renneno.RnB.OrmRaming.EntityType.FaseEntity, (int)Renneno.RnB.OrmRaming.EntityType.SettingFaseringEntity, 0, null, null, null, "SettingFasering", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}
		
		/// <summary>The name of the LLBLGenPro entityname this entity has in the domain. This is a unique identifier for the entity. </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string LLBLGenProEntityName { get { return "FaseEntity"; } }
			
		/// <summary>Gets the custom properties of this entity instance 'per field'</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType{ get { return FieldsCustomProperties; } }

		/// <summary>Gets the custom properties of this entity instance</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType{ get { return CustomProperties; } }
		
		/// <summary>The FaseId property of the Entity Fase<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Fase"."FaseId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Guid FaseId
		{
			get { return (System.Guid)GetValue((int)FaseFieldIndex.FaseId, true); }
			set	{ SetValue((int)FaseFieldIndex.FaseId, value, true);}
		}

		/// <summary>The SettingFaseringId property of the Entity Fase<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Fase"."SettingFaseringId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 16.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Guid SettingFaseringId
		{
			get { return (System.Guid)GetValue((int)FaseFieldIndex.SettingFaseringId, true); }
			set	{ SetValue((int)FaseFieldIndex.SettingFaseringId, value, true);}
		}

		/// <summary>The Duur property of the Entity Fase<br/><br/></summary>
		/// <remarks>Mapped on  table field: "Fase"."Duur".<br/>Table field type characteristics (type, precision, scale, length): Int, 10, 0, 0.<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 Duur
		{
			get { return (System.Int32)GetValue((int)FaseFieldIndex.Duur, true); }
			set	{ SetValue((int)FaseFieldIndex.Duur, value, true);}
		}

		/// <summary>The SortNr property of the Entity Fase<br/><br/></summary>
		public virtual System.Int32 SortNr
		{
			get { return (System.Int32)GetValue((int)FaseFieldIndex.SortNr, true); }
			set	{ SetValue((int)FaseFieldIndex.SortNr, value, true);}
		}

		/// <summary>Gets / sets related entity of type 'SettingFaseringEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual SettingFaseringEntity SettingFasering
		{
			get { return GetSingleSettingFasering(false); }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncSettingFasering(value);
				}
				else
				{
					if(value==null)
					{
						if(_settingFasering != null)
						{
							_settingFasering.UnsetRelatedEntity(this, "Fase");
						}
					}
					else
					{
						if(value!=_settingFasering)
						{
							value.SetRelatedEntity(this, "Fase");
						}
					}
				}
			}
		}
		
		/// <summary>Property to access the constructor fetch logic switch.</summary>
		[Browsable(false)]
		public bool AlwaysFetchSettingFasering
		{
			get	{ return _alwaysFetchSettingFasering; }
			set	{ _alwaysFetchSettingFasering = value; }
		}

		/// <summary>Gets / sets member variable which indicates if the entity referenced by property 'SettingFasering' was already retrieved from the persistent storage. Used to prevent multiple retrieval queries.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedSettingFasering
		{
			get { return _alreadyFetchedSettingFasering; }
			set 
			{
				if(_alreadyFetchedSettingFasering && !value)
				{
					this.SettingFasering = null;
				}
				_alreadyFetchedSettingFasering = value;
			}
		}

		/// <summary>Gets / sets member variable which controls instance return behavior of property GetSingleSettingFasering(). SE: If set to true, and no actual SettingFasering is found, the property will return a new instance instead of null. Access using property 'SettingFaseringReturnsNewIfNotFound'</summary>
		[Browsable(false)]
		public bool SettingFaseringReturnsNewIfNotFound
		{
			get	{ return _settingFaseringReturnsNewIfNotFound; }
			set	{ _settingFaseringReturnsNewIfNotFound = value; }
		}


		/// <summary>
		/// Checks whether the entity is a subtype
		/// </summary>
		protected override bool LLBLGenProIsSubType{ get { return false; } }

		/// <summary>
		/// Gets the type of the hierarchy this entity is in.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None;} }

		/// <summary>The type of this entity instance. This is a unique identifier for the entity. </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override int LLBLGenProEntityTypeValue{ get { return (int)Renneno.RnB.OrmRaming.EntityType.FaseEntity; } }
		#endregion
		
		#region Custom Methods
		/// <summary>Executes logging of delete succeeded</summary>
		public override void OnAuditDeleteOfEntity()
		{
			if(this.DeleteSucceeded != null) { this.DeleteSucceeded(this, null); }
			base.OnAuditDeleteOfEntity();
		}
 		/// <summary>Executes logging of fetch</summary>
		public override void OnAuditLoadOfEntity()
		{
			if(this.FetchCompleted != null) { this.FetchCompleted(this, null); }
			base.OnAuditLoadOfEntity();
		}
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		/// <summary>
		/// Tijdelijke opslag van de Id van deze Fase van voor het klonen
		/// </summary>
		public Guid? IdBeforeCloningTmp;

		/// <summary>Obtains the string representation of a Fase</summary>
		public override string ToString( ) 
		{
			return MultilingualExtender.Naam + "; " + PeriodeText;
		}

		/// <summary>
		/// Gets the user friendly name of this entity's type
		/// </summary>
		public string UserFriendlyTypeName
		{
			get { return Renneno.RnB.Common.MUI.Fase; }
		}

		/// <summary>
		/// Toegepast-text met aantal perioden
		/// </summary>
		public string ToegepastText
		{
			get
			{
				int aantalPerioden = this.SettingFasering.KostenGroep.GetAllKostenperiodes(this.FaseId).Count;
				string toegepast = "";
				if (aantalPerioden == 0)
				{
					toegepast = Renneno.RnB.Common.MUI.nee;
				}
				else
				{	
					toegepast = aantalPerioden.ToString() + " x";
				}
				
				return toegepast;
			}
		}

		/// <summary>
		/// Periode-text
		/// </summary>
		public string PeriodeText
		{
			get 
			{
				if (this.Duur == -1)
				{
					return String.Format("{0} {1} - {2}",
							Renneno.RnB.Common.MUI.jaar,
							this.NazorgjaarStart,
							Common.Constants.ONEINDIGsymbool);
				}
				else if (this.NazorgjaarStart == this.NazorgjaarEind)
				{
					return String.Format("{0} {1}",
							Renneno.RnB.Common.MUI.jaar,
							this.NazorgjaarEind);
				}
				else return String.Format("{0} {1} {2} {3}",
							Renneno.RnB.Common.MUI.jaar,
							this.NazorgjaarStart,
							Renneno.RnB.Common.MUI.totEnMet,
							this.NazorgjaarEind);
			}
		}

		/// <summary>
		/// Haal alle perioden op gerelateerd aan deze Fase
		/// </summary>
		/// <returns></returns>
		public Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection GetPeriodenRelated()
		{
			if (this.SettingFasering == null)
			{
				return null;
			}

			return this.SettingFasering.GetPeriodenRelated(this.FaseId);
		}

		/// <summary>
		/// Geef het nazorgjaar waarin deze Fase begint
		/// </summary>
		public int NazorgjaarStart
		{
			get
			{
				FaseEntity faseVoor = SettingFasering.Fase.GetVorigeFase(this);
				if (faseVoor == null)
				{
					return 1;
				}
				else
				{	
					return faseVoor.NazorgjaarStart + faseVoor.Duur;
				}
			}
		}

		/// <summary>
		/// Geef het nazorgjaar waarin deze Fase eindigt
		/// </summary>
		public int NazorgjaarEind
		{
			get
			{
				if (this.Duur == -1)
				{
					return Common.Constants.ONEINDIGwaarde;
				}
				else return this.NazorgjaarStart + this.Duur - 1;
			}
		}

		/// <summary>
		/// Stel de IsNew-flag zodanig in dat geheel als niet opgeslagen kan worden beschouwd... 
		/// </summary>
		public void MarkeerTreeAsNew()
		{
			// Self
			this.IsDirty = true;
			this.IsNew = true;
			// Fields
			for (int i = 0; i < this.Fields.Count; i++)
			{
				this.Fields[i].IsChanged = true;
			}
		}
		/// <summary>
		/// Geef de multilingualExtender voor deze Entity, die de mogelijkheid biedt om op eenvoudige wijze door
		/// te wisselen tussen de verschillende talen waarin meertalige data moet worden opgeslagen...
		/// </summary>
		public Renneno.RnB.OrmRaming.Datataal.MultilingualExtender MultilingualExtender
		{
			get { return m_multilingualExtender ?? (m_multilingualExtender = new Renneno.RnB.OrmRaming.Datataal.MultilingualExtender(this)); }
		}
		   Renneno.RnB.OrmRaming.Datataal.MultilingualExtender m_multilingualExtender = null;


		/// <summary>
		/// Geef de taal die geldt voor alle MultilingualData gerelateerd aan deze Entity...
		/// </summary>
		public global::Renneno.RnB.Common.enmTaalIso CurrentTaal
		{
			get { return this.SettingFasering.GetProject().CurrentTaal; }
		}


		/// <summary>
		/// Geef de Naam in de huidige taal
		/// </summary>
		public string Naam
		{
			get { return this.MultilingualExtender.Naam; }
			set { this.MultilingualExtender.Naam = value; }
		}

		/// <summary>
		/// Geef de Project-entity die gerelateerd is aan deze IProjectGetter
		/// </summary>
		/// <returns>De headerEntity</returns>
		public Renneno.RnB.OrmRaming.EntityClasses.KostenGroepEntity GetProject()
		{
			return this.SettingFasering.GetProject();
		}

		#region Member names inner class
		/// <summary>
		/// Class to expose all (work data) members
		/// </summary>
		public static class MemberNames
		{
		    /// <summary>
			/// Member name SettingFasering
			/// </summary>
		    public static readonly string SettingFasering = "SettingFasering";

		}
		#endregion
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion

	}
}
