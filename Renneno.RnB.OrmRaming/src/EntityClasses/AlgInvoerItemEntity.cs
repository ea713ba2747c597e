using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;

namespace Renneno.RnB.OrmRaming.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'AlgInvoerItem'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class AlgInvoerItemEntity : CommonEntityBase, ISerializable
	{
		private SettingAlgemeenEntity _settingAlgemeen;
		private bool	_alwaysFetchSettingAlgemeen, _alreadyFetchedSettingAlgemeen, _settingAlgemeenReturnsNewIfNotFound;
		private static Dictionary<string, string>	_customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary> Static CTor for setting up custom property hashtables. </summary>
		static AlgInvoerItemEntity()
		{
			// This fills the static tables once per type, before any instance can read
			// CustomProperties or FieldsCustomProperties.
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public AlgInvoerItemEntity()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="algInvoerItemId">PK value for AlgInvoerItem which data should be fetched into this AlgInvoerItem object</param>
		public AlgInvoerItemEntity(System.Guid algInvoerItemId) 
		{
			InitClassFetch(algInvoerItemId, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="algInvoerItemId">PK value for AlgInvoerItem which data should be fetched into this AlgInvoerItem object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public AlgInvoerItemEntity(System.Guid algInvoerItemId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(algInvoerItemId, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="algInvoerItemId">PK value for AlgInvoerItem which data should be fetched into this AlgInvoerItem object</param>
		/// <param name="validator">The custom validator object for this AlgInvoerItemEntity</param>
		public AlgInvoerItemEntity(System.Guid algInvoerItemId, IValidator validator)
		{
			InitClassFetch(algInvoerItemId, validator, null);
		}

		/// <summary>Private CTor, for (de)serialization</summary>
		protected AlgInvoerItemEntity(SerializationInfo info, StreamingContext context) : base(info, context) { 
			// The parent is restored before the flags, and its AfterSave is hooked up again here
			// because event handlers are not part of the serialized data.
			_settingAlgemeen = (SettingAlgemeenEntity)info.GetValue("_settingAlgemeen", typeof(SettingAlgemeenEntity));
			if(_settingAlgemeen!=null)
			{
				_settingAlgemeen.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_settingAlgemeenReturnsNewIfNotFound = info.GetBoolean("_settingAlgemeenReturnsNewIfNotFound");
			_alwaysFetchSettingAlgemeen = info.GetBoolean("_alwaysFetchSettingAlgemeen");
			_alreadyFetchedSettingAlgemeen = info.GetBoolean("_alreadyFetchedSettingAlgemeen");

			// This must run last, after all members are restored, so the base class can reattach
			// field and persistence info to the rebuilt fields.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup when an FK field has been changed. The entity referenced based on the FK field will be dereferenced and sync info will be removed.</summary>
		/// <param name="fieldIndex">The fieldindex.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((AlgInvoerItemFieldIndex)fieldIndex)
			{
				case AlgInvoerItemFieldIndex.SettingAlgemeenId:
					// After the FK value is edited by hand, the cached parent no longer matches.
					// It is unlinked and the parent is signalled, but the FK fields are not reset,
					// because that would overwrite the new value. The fetched flag is then cleared
					// so the next read loads the parent by the new id.
					DesetupSyncSettingAlgemeen(true, false);
					_alreadyFetchedSettingAlgemeen = false;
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
			// After XML is read, the parent counts as fetched only if the XML contained one.
			// Otherwise the next access lazy-loads it.
			_alreadyFetchedSettingAlgemeen = (_settingAlgemeen != null);
		}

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
			// Field names other than "SettingAlgemeen" give an empty collection, not an error.
			switch(fieldName)
			{
				case "SettingAlgemeen":
					toReturn.Add(AlgInvoerItemEntity.Relations.SettingAlgemeenEntityUsingSettingAlgemeenId);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion is serialized without its parent, so the parent is not
			// carried along with a row that is going away.
			info.AddValue("_settingAlgemeen", (!this.MarkedForDeletion?_settingAlgemeen:null));
			info.AddValue("_settingAlgemeenReturnsNewIfNotFound", _settingAlgemeenReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchSettingAlgemeen", _alwaysFetchSettingAlgemeen);
			info.AddValue("_alreadyFetchedSettingAlgemeen", _alreadyFetchedSettingAlgemeen);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "SettingAlgemeen":
					// The flag is set before the assignment, so a parent delivered by a prefetch
					// path is not fetched a second time when the property is read.
					_alreadyFetchedSettingAlgemeen = true;
					this.SettingAlgemeen = (SettingAlgemeenEntity)entity;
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
				case "SettingAlgemeen":
					SetupSyncSettingAlgemeen(relatedEntity);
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
				case "SettingAlgemeen":
					// The parent initiated this, so it is not signalled back, which would loop.
					// The FK field is reset because the link is being removed.
					DesetupSyncSettingAlgemeen(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields). These entities will have to be persisted after this entity during a recursive save.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// This list is always empty, because nothing depends on this entity's key.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields). These entities will have to be persisted before this entity during a recursive save.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			// The parent goes first in a recursive save because this row's SettingAlgemeenId must
			// refer to a saved parent key.
			List<IEntity> toReturn = new List<IEntity>();
			if(_settingAlgemeen!=null)
			{
				toReturn.Add(_settingAlgemeen);
			}
			return toReturn;
		}

		/// <summary> Gets a List of all entity collections stored as member variables in this entity. Only 1:n related collections are returned.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="algInvoerItemId">PK value for AlgInvoerItem which data should be fetched into this AlgInvoerItem object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid algInvoerItemId)
		{
			return FetchUsingPK(algInvoerItemId, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="algInvoerItemId">PK value for AlgInvoerItem which data should be fetched into this AlgInvoerItem object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid algInvoerItemId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(algInvoerItemId, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="algInvoerItemId">PK value for AlgInvoerItem which data should be fetched into this AlgInvoerItem object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid algInvoerItemId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(algInvoerItemId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="algInvoerItemId">PK value for AlgInvoerItem which data should be fetched into this AlgInvoerItem object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid algInvoerItemId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(algInvoerItemId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.AlgInvoerItemId, null, null, null);
		}

		/// <summary>Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(AlgInvoerItemFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(AlgInvoerItemFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets / sets the value of the field AlgInvoerItemId</summary>
		public virtual System.Guid AlgInvoerItemId
		{
			get { return (System.Guid)GetValue((int)AlgInvoerItemFieldIndex.AlgInvoerItemId, true); }
			set	{ SetValue((int)AlgInvoerItemFieldIndex.AlgInvoerItemId, value, true); }
		}

		/// <summary>Gets / sets the value of the field SettingAlgemeenId</summary>
		public virtual System.Guid SettingAlgemeenId
		{
			get { return (System.Guid)GetValue((int)AlgInvoerItemFieldIndex.SettingAlgemeenId, true); }
			set	{ SetValue((int)AlgInvoerItemFieldIndex.SettingAlgemeenId, value, true); }
		}

		/// <summary>Gets / sets the value of the field Sleutel</summary>
		public virtual System.String Sleutel
		{
			get { return (System.String)GetValue((int)AlgInvoerItemFieldIndex.Sleutel, true); }
			set	{ SetValue((int)AlgInvoerItemFieldIndex.Sleutel, value, true); }
		}

		/// <summary>Gets / sets the value of the field Waarde</summary>
		public virtual System.String Waarde
		{
			get { return (System.String)GetValue((int)AlgInvoerItemFieldIndex.Waarde, true); }
			set	{ SetValue((int)AlgInvoerItemFieldIndex.Waarde, value, true); }
		}

		/// <summary>Gets / sets related entity of type 'SettingAlgemeenEntity'. The entity is loaded on first access if it wasn't fetched before.<br/><br/>
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual SettingAlgemeenEntity SettingAlgemeen
		{
			get { return GetSingleSettingAlgemeen(false); }
			set
			{
				// During deserialization only the local link is rebuilt. Signalling the parent
				// would reach into an object graph that is still being built.
				if(base.IsDeserializing)
				{
					// don't do anything else but set the new value, we're in deserializer
					SetupSyncSettingAlgemeen(value);
				}
				else
				{
					// Clearing goes through the parent's UnsetRelatedEntity, which is expected to
					// call back into this entity's UnsetRelatedEntity and desync here. Nothing
					// changes when no parent was linked.
					if(value==null)
					{
						if(_settingAlgemeen != null)
						{
							_settingAlgemeen.UnsetRelatedEntity(this, "AlgInvoerItem");
						}
					}
					else
					{
						// Assigning the same instance again is a no-op. A new parent is asked to
						// link this entity as "AlgInvoerItem", and it calls back into
						// SetRelatedEntity, which then sets up the sync on this side.
						if(_settingAlgemeen!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "AlgInvoerItem");
						}
					}
				}
			}
		}
		/// <summary>Returns true if the related entity has to be fetched always, also if the related field(s) of this entity aren't changed. If false, the entity is only
		/// fetched if the foreign key field(s) of this entity have changed.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchSettingAlgemeen  { get { return _alwaysFetchSettingAlgemeen; } set { _alwaysFetchSettingAlgemeen = value; } }
		/// <summary>Gets / sets whether the related entity SettingAlgemeen has already been fetched. Setting this to false after a fetch sets SettingAlgemeen to null as well.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedSettingAlgemeen  { get { return _alreadyFetchedSettingAlgemeen; } 
			set 
			{
				// Only a true-to-false change clears the linked parent, so the next read
				// lazy-loads it again. Setting false when it is already false leaves the reference
				// alone.
				if(_alreadyFetchedSettingAlgemeen && !value)
				{
					this.SettingAlgemeen = null;
				}
				_alreadyFetchedSettingAlgemeen = value; 
			} 
		}
		/// <summary>Returns true if the related entity property returns a new entity instance if the value of the related entity property is null.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool SettingAlgemeenReturnsNewIfNotFound { get { return _settingAlgemeenReturnsNewIfNotFound; } set { _settingAlgemeenReturnsNewIfNotFound = value; } }

		/// <summary>
		/// Returns a list of all ORM level EntityRelation objects of this entity. </summary>
		/// <returns></returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			var toReturn = new RelationClasses.AlgInvoerItemRelations().GetAllRelations();
			return toReturn;
		}


		/// <summary>Retrieves the related entity of type 'SettingAlgemeenEntity' using a relation of type '1:1', returning null if it wasn't set.</summary>
		/// <returns></returns>
		public SettingAlgemeenEntity GetSingleSettingAlgemeen()
		{
			return GetSingleSettingAlgemeen(false);
		}

		///<summary>Retrieves the related entity of type 'SettingAlgemeenEntity' using a relation of type '1:1', returning null if it wasn't set.</summary>
		/// <remarks>Will always retrieve the target entity from the persistent storage if it wasn't set before, discarding any previously set related entity</remarks>
		/// <param name="forceFetch">When set to true, it will discard any in-memory cached version of the related entity and will refetch it from the database.</param>
		/// <returns></returns>
		public virtual SettingAlgemeenEntity GetSingleSettingAlgemeen(bool forceFetch)
		{
			// Lazy load runs only when the parent was never fetched, or a refetch is forced, or
			// always-fetch is on. It is skipped while serializing, deserializing or in design
			// mode, so those phases see only what is already in memory.
			if( ( !_alreadyFetchedSettingAlgemeen || forceFetch || _alwaysFetchSettingAlgemeen) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// The base class decides whether lazy loading may run for this relation. When it
				// says no, no query is made, fetchResult stays false, and the not-found rules
				// below apply.
				bool performLazyLoading = base.CheckIfLazyLoadingShouldOccur(AlgInvoerItemEntity.Relations.SettingAlgemeenEntityUsingSettingAlgemeenId);
				SettingAlgemeenEntity newEntity = new SettingAlgemeenEntity();
				// The probe entity joins this entity's transaction so that its fetch reads through
				// the same connection. It is taken out again at the end whenever the fetch fails.
				if(base.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.SettingAlgemeenId);
				}
				if(fetchResult)
				{
					// If a context is active, the instance already held in that context replaces
					// the freshly fetched one, so one row maps to one object inside the context.
					if(base.ActiveContext != null)
					{
						// use the entity in the context instead.
						newEntity = (SettingAlgemeenEntity)base.ActiveContext.Get(newEntity);
					}
					this.SettingAlgemeen = newEntity;
				}
				else 
				{
					if(_settingAlgemeenReturnsNewIfNotFound)
					{
						// no fetch, but we can't leave the related entity null, so set it always (but only if lazy loading is enabled),
						// to an empty entity,
						if(performLazyLoading || (!performLazyLoading && _settingAlgemeen == null))
						{
							this.SettingAlgemeen = newEntity;
						}
					}
					else
					{
						// With returns-new-if-not-found off, a failed fetch drops any previously
						// linked parent and leaves the property null.
						this.SettingAlgemeen = null;
					}
				}
				// This is set after the assignments above. Those go through
				// SetupSyncSettingAlgemeen and may change the flag themselves, and this line makes
				// the outcome depend only on whether the fetch succeeded. Because a failure leaves
				// the flag false, the next access tries again.
				_alreadyFetchedSettingAlgemeen = fetchResult;
				// The probe is removed only on failure. On success it is now the linked parent, or
				// the context's copy, and it stays enlisted.
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(newEntity);
				}
			}
			return _settingAlgemeen;
		}




		/// <summary> Inserts into the database the Entity this Entity is currently Mapped on. Does not perform any save of any related Entity.</summary>
		protected override bool InsertEntity()
		{
			DaoClasses.AlgInvoerItemDAO dao = (DaoClasses.AlgInvoerItemDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}

		/// <summary>Adds the internals to the context.</summary>
		protected override void AddInternalsToContext()
		{
			if(_settingAlgemeen != null)
			{
				_settingAlgemeen.ActiveContext = base.ActiveContext;
			}
		}

		/// <summary>Updates in the database the Entity this Entity is currently Mapped on. Does not perform any save of any related Entity.</summary>
		protected override bool UpdateEntity()
		{
			DaoClasses.AlgInvoerItemDAO dao = (DaoClasses.AlgInvoerItemDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Updates in the database all changes made (since the last save) in the entitycollection this entity is in. Doesn't check for recursive save.</summary>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			DaoClasses.AlgInvoerItemDAO dao = (DaoClasses.AlgInvoerItemDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			base.Fields = CreateFields();
			base.IsNew=true;

			base.Validator = validatorToUse;
			InitClassMembers();

			OnInitialized();
		}

		/// <summary> The factory to use to create required objects.</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.AlgInvoerItemEntity);
		}

		/// <summary>Creates the transaction object to use for a transaction.</summary>
		/// <param name="levelOfIsolation">The IsolationLevel for the new Transaction.</param>
		/// <param name="name">The name to use for the transaction.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new HelperClasses.Transaction(levelOfIsolation, name);
		}
		/// <summary>
		/// Creates a new ITypeDefaultValue type instance, used by the Entity during construction of the object, so the embedded 
		/// type default value provider will use our ITypeDefaultValue implementation.
		/// </summary>
		/// <returns></returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new Renneno.RnB.OrmRaming.HelperClasses.TypeDefaultValue();
		}

		/// <summary> Gets the custom properties hashtable per field, for this Entity type</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType 
		{ 
			get { return AlgInvoerItemEntity.FieldsCustomProperties;}
		}

		/// <summary> Gets the custom properties hashtable of this Entity type</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType 
		{ 
			get { return AlgInvoerItemEntity.CustomProperties;}
		}

		/// <summary>Retrieves all related data of this Entity, carried on through bidirectional, one-way relations, which should be deleted as well by a recursive delete call.
		/// If the relation isn't 1:1 bidirectional/unidirectional or 1:m/m:1 bidirectional it won't affect the graph retrieved, so they're ignored for cascading visited set.</summary>
		public override Dictionary<string, object> GetRelatedData()
		{
			var toReturn=new Dictionary<string, object>();
			toReturn.Add("SettingAlgemeen", _settingAlgemeen);
			return toReturn;
		}


		/// <summary> Initializes this Entity instance with the Entity Data fetched using the passed in PK value. All PK Field objects are updated with the passed in
		/// PK  values.</summary>
		/// <param name="algInvoerItemId">PK value for AlgInvoerItem which data should be fetched into this AlgInvoerItem object</param>
		/// <param name="validator">The validator object for this AlgInvoerItemEntity</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid algInvoerItemId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			base.Validator = validator;
			// Members are reset and dependency injection runs before the fetch, so any injected
			// code is in place when fetch events fire.
			InitClassMembers();

			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(algInvoerItemId, prefetchPathToUse, null, null);
			// A failed fetch leaves the entity new. Saving it then inserts a row with the given id
			// rather than updating one.
			base.IsNew = !wasSuccesful;
	
			OnInitialized();
		}

		/// <summary>Initializes the members, after a clone or normal initialization.</summary>
		private void InitClassMembers()
		{
			_settingAlgemeen = null;
			// By default, a parent that cannot be fetched shows up as an empty new entity rather
			// than null.
			_settingAlgemeenReturnsNewIfNotFound = true;
			_alwaysFetchSettingAlgemeen = false;
			_alreadyFetchedSettingAlgemeen = false;

			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}


		/// <summary> Sets up the custom properties hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Every field gets its own empty table, so a lookup by any of the four field names
			// finds an entry.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("AlgInvoerItemId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SettingAlgemeenId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Sleutel", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Waarde", fieldHashtable);
		}
		/// <summary>Removes the sync logic for member _settingAlgemeen</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncSettingAlgemeen(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity(_settingAlgemeen, new PropertyChangedEventHandler( OnSettingAlgemeenPropertyChanged ), "SettingAlgemeen", AlgInvoerItemEntity.Relations.SettingAlgemeenEntityUsingSettingAlgemeenId, true, signalRelatedEntity, "AlgInvoerItem", resetFKFields, new int[] { (int)AlgInvoerItemFieldIndex.SettingAlgemeenId } );
			// This is cleared after the base call because that call still needs the old reference
			// to unhook the PropertyChanged handler and to signal it.
			_settingAlgemeen = null;
		}

		/// <summary>setups the sync logic for member _settingAlgemeen</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncSettingAlgemeen(IEntity relatedEntity)
		{
			if(_settingAlgemeen!=relatedEntity)
			{		
				// The old parent is unlinked and notified before the new one is stored, and the FK
				// field is reset. Setup afterwards copies the new parent's key into
				// SettingAlgemeenId and may update _alreadyFetchedSettingAlgemeen through the ref
				// argument.
				DesetupSyncSettingAlgemeen(true, true);
				_settingAlgemeen = (SettingAlgemeenEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity(_settingAlgemeen, new PropertyChangedEventHandler( OnSettingAlgemeenPropertyChanged ), "SettingAlgemeen", AlgInvoerItemEntity.Relations.SettingAlgemeenEntityUsingSettingAlgemeenId, true, ref _alreadyFetchedSettingAlgemeen, new string[] {  } );
			}
		}

		/// <summary>Handles property change events of properties in related entities.</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">Event arguments which hold the name of the changed property</param>
		private void OnSettingAlgemeenPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Performs the fetch action for this entity</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		private bool Fetch(System.Guid algInvoerItemId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				// The PK is written into the fields with a forced write, bypassing the normal
				// change tracking. The fields then hold the key that the DAO uses to select the
				// row.
				this.Fields[(int)AlgInvoerItemFieldIndex.AlgInvoerItemId].ForcedCurrentValueWrite(algInvoerItemId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the field state after the DAO call, not by a return value.
				// A missing row leaves the state other than Fetched, and the method returns false.
				return (this.Fields.State==EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws, so the OnFetch and
				// OnFetchComplete hooks always pair up.
				OnFetchComplete();
			}
		}




		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object for this Entity Type</summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateAlgInvoerItemDAO();
		}

		/// <summary>Creates a new Entity instance using the Entity Factory for this entity</summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new AlgInvoerItemEntityFactory();
		}


		/// <summary>Gets the Relations collection with the relations of this entity to other entities</summary>
		public static RelationClasses.AlgInvoerItemRelations Relations
		{
			// Each access builds a new relations object, so callers get their own instances.
			get	{ return new RelationClasses.AlgInvoerItemRelations(); }
		}

		/// <summary>Gets the custom properties hasthable which is defined in the xml, for this Entity type. Is static, so returns the hasthable of this
		/// entity which is defined for all entities in the assembly.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Gets the custom properties hasthables which are defined in the xml, for the fields of this Entity type</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the PrefetchPathElement to SettingAlgemeen, for this PrefetchPath. When called multiple times for the same PrefetchPath,
		/// each time a new prefetchpathelement is created. </summary>
		public static IPrefetchPathElement PrefetchPathSettingAlgemeen
		{
			get	
			{ 
				// The path element is built from the first and only relation that
				// GetRelationsForField returns for "SettingAlgemeen". Renaming that case there
				// would break this index.
				var useElement = new PrefetchPathElement(new CollectionClasses.SettingAlgemeenCollection(), GetRelationsForField("SettingAlgemeen")[0], (int)Renneno.RnB.OrmRaming.EntityType.AlgInvoerItemEntity, (int)Renneno.RnB.OrmRaming.EntityType.SettingAlgemeenEntity, 0, null, null, null, "SettingAlgemeen", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne); 
				return useElement; 
			 } 
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find persistence info for this entity.</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "AlgInvoerItemEntity";}
		}

		/// <summary> Gets a value indicating whether this entity is a subtype</summary>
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

		/// <summary>Returns the Renneno.RnB.OrmRaming.EntityType enum value for this entity.</summary>
		[System.ComponentModel.Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)Renneno.RnB.OrmRaming.EntityType.AlgInvoerItemEntity; }
		}


		/// <summary>Occurs when this entity has been deleted from the persistent storage.</summary>
		public event System.EventHandler DeleteSucceeded;

		/// <summary>Callback routine which gets called after this Entity is deleted from the persistent storage. </summary>
		public override void OnAuditDeleteOfEntity()
		{
			if(DeleteSucceeded!=null)
			{
				DeleteSucceeded(this, null);
			}
			base.OnAuditDeleteOfEntity();
		}


		/// <summary>Occurs when this entity has completed its fetch operation.</summary>
		public event System.EventHandler FetchCompleted;
	
		/// <summary>Callback routine which gets called after the fetch operation has completed.</summary>
		public override void OnAuditLoadOfEntity()
		{
			if(FetchCompleted != null)
			{
				FetchCompleted(this, null);
			}

			base.OnAuditLoadOfEntity();
		}
		/// <summary> Gets a new instance of AlgInvoerItemEntity, of the same type as this object and clones the field values into the new instance and assigns a new PK.</summary>
		public AlgInvoerItemEntity GetClone()
		{
			var clonedEntity = new AlgInvoerItemEntity();
			// The field values are copied and marked dirty so that every value is written on
			// insert. The new Guid PK is assigned afterwards so the clone never collides with the
			// source row. The related parent object is not copied, only its id field.
			clonedEntity.Fields = (IEntityFields)this.Fields.CloneAsDirty();
			clonedEntity.IsNew = true;
									clonedEntity.AlgInvoerItemId = System.Guid.NewGuid();
			this.DoExtraCloningWork(clonedEntity);
			return clonedEntity;
		}



		/// <summary>Marks this entityobject as a new entityobject, also for all child object in the object hierarchy of this object. </summary>
		public void MarkeerTreeAsNew()
		{
			this.Fields.IsDirty = true;
			this.IsDirty = true;
			this.IsNew = true;
			// Every field is flagged as changed so that a later save writes all columns as an
			// insert, not just the edited ones.
			for(int i=0;i<this.Fields.Count;i++)
			{
				this.Fields[i].IsChanged = true;
			}
			this.DoExtraMarkeerTreeAsNew();
		}


		/// <summary>Contains the names of the Members of this class.</summary>
		public static class MemberNames
		{
			/// <summary>Member name SettingAlgemeen</summary>
			public static readonly string SettingAlgemeen = "SettingAlgemeen";
		}
	}
}
