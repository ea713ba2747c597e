using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;

using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming;


namespace Renneno.RnB.OrmRaming.EntityClasses
{
	/// <summary>Entity class which represents the entity 'AlgParticipant'.<br/><br/></summary>
	[Serializable]
	public class AlgParticipantEntity : CommonEntityBase
		 , ISerializable
		
	{
		#region Class Member Declarations
		/// <summary>
		/// Cached related settings record; null until fetched, assigned or deserialized, and reset
		/// to null by every desync.
		/// </summary>
		private SettingAlgemeenEntity _settingAlgemeen;
		/// <summary>
		/// Lazy-load flags. alreadyFetched suppresses refetch, alwaysFetch forces one on every
		/// read, and returnsNewIfNotFound makes a failed lookup yield an empty entity instead of
		/// null.
		/// </summary>
		private bool	_alwaysFetchSettingAlgemeen, _alreadyFetchedSettingAlgemeen, _settingAlgemeenReturnsNewIfNotFound;
		/// <summary>
		/// Shared by all instances and filled once by the static constructor, so reads need no
		/// locking after type initialization.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		#endregion
		
		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static AlgParticipantEntity()
		{
			// Must run before any instance exists, because the CustomProperties getters return
			// these dictionaries directly and would otherwise return null.
			SetupCustomPropertyHashtables();
		}
		

		/// <summary> CTor</summary>
		public AlgParticipantEntity():base()
		{
			// A new entity fetches nothing; it gets fresh fields and is marked new so a save
			// inserts it.
			InitClassEmpty(null);
		}		

		/// <summary> CTor</summary>
		/// <param name="algParticipantId">PK value for AlgParticipant which data should be fetched into this AlgParticipant object</param>
		public AlgParticipantEntity(System.Guid algParticipantId)
		{
			// Fetches immediately; if no row matches, the entity stays marked new rather than
			// throwing.
			InitClassFetch(algParticipantId, null, null);
		}
				

		/// <summary> CTor</summary>
		/// <param name="algParticipantId">PK value for AlgParticipant which data should be fetched into this AlgParticipant object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public AlgParticipantEntity(System.Guid algParticipantId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(algParticipantId, null, prefetchPathToUse);
		}
				

		/// <summary> CTor</summary>
		/// <param name="algParticipantId">PK value for AlgParticipant which data should be fetched into this AlgParticipant object</param>
		/// <param name="validator">The custom validator object for this AlgParticipantEntity</param>
		public AlgParticipantEntity(System.Guid algParticipantId, IValidator validator)
		{
			InitClassFetch(algParticipantId, validator, null);
		}
				
		
		/// <summary>CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected AlgParticipantEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
			_settingAlgemeen = (SettingAlgemeenEntity)info.GetValue("_settingAlgemeen", typeof(SettingAlgemeenEntity));
			// Re-attach the save handler, because event subscriptions are not carried through
			// binary serialization.
			if(_settingAlgemeen!=null)
			{
				_settingAlgemeen.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			// These flags are read back under the names GetObjectData wrote; renaming a key on one
			// side breaks deserialization of existing streams.
			_settingAlgemeenReturnsNewIfNotFound = info.GetBoolean("_settingAlgemeenReturnsNewIfNotFound");
			_alwaysFetchSettingAlgemeen = info.GetBoolean("_alwaysFetchSettingAlgemeen");
			_alreadyFetchedSettingAlgemeen = info.GetBoolean("_alreadyFetchedSettingAlgemeen");

			// Field and persistence metadata are not serialized, so they must be reattached before
			// the entity is usable.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Performs the desync setup when a FK field is changed via its corresponding navigator, when that field is used for PK as well. This is used in the 'sync logic' which is executed when the property on the enum value is changed.
		/// </summary>
		/// <remarks>Used when an FK value is changed via a navigator property, but the field is used for PK as well. It will make the entity out of sync, yet falsify the PK field change as
		/// that's not allowed</remarks>
		/// <param name="fieldIndex">The field index of the field which value is about to change</param>
		protected override void PerformDesyncSetupFKFieldChange(Int32 fieldIndex)
		{
			AlgParticipantFieldIndex fieldIndexTyped = (AlgParticipantFieldIndex)fieldIndex;
			switch(fieldIndexTyped)
			{
				// The FK changed through the navigator, so the cached related entity no longer
				// matches. Unlink it and clear the fetched flag so the next read lazy-loads the
				// new target.
				case AlgParticipantFieldIndex.SettingAlgemeenId:
					// Signals the related side but leaves the FK field alone, since the new FK
					// value is being written at this moment.
					DesetupSyncSettingAlgemeen(true, false);
					_alreadyFetchedSettingAlgemeen = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary> Gets the inheritance info provider instance of the project this entity instance is located in. </summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary> Performs post-XML deserialization fixup tasks.</summary>
		protected override void PostReadXmlFixups()
		{
			// XML deserialization bypasses the fetch logic; treat a related entity present in the
			// XML as already fetched so reading it does not trigger a database hit.
			_alreadyFetchedSettingAlgemeen = (_settingAlgemeen != null);
		}


		
		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on.</summary>
		/// <param name="fieldName">Name of the field mapped onto the requested relation.</param>
		/// <returns></returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return AlgParticipantEntity.GetRelationsForField(fieldName);
		}
		
		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on. (Static)</summary>
		/// <param name="fieldName">Name of the field mapped onto the requested relation.</param>
		/// <returns>ORMRelationCollection with the requested relation objects. If no relations are found, the collection is empty. If fieldname is null or empty, the collection is empty.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			// Only "SettingAlgemeen" maps to a relation; any other name, including null or empty,
			// yields an empty collection.
			switch(fieldName)
			{
				case "SettingAlgemeen":
					toReturn.Add(AlgParticipantEntity.Relations.SettingAlgemeenEntityUsingSettingAlgemeenId);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary> Function which serializes this object so it can be serialized and deserialized without having dependency issues</summary>
		/// <remarks>Run time only</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END			
			info.AddValue("_settingAlgemeen", (!this.MarkedForDeletion?_settingAlgemeen:null));
			info.AddValue("_settingAlgemeenReturnsNewIfNotFound", _settingAlgemeenReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchSettingAlgemeen", _alwaysFetchSettingAlgemeen);
			info.AddValue("_alreadyFetchedSettingAlgemeen", _alreadyFetchedSettingAlgemeen);
			
			// Base data goes last; the deserialization constructor reads the base first through
			// its base call, and key lookup makes the order irrelevant.
			base.GetObjectData(info, context);
			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary> Sets the related entity property to the entity specified. If the propertyName specified is recognized as a valid collection, it'll add the entity to that collection. </summary>
		/// <remarks>Run-time only. This function is used by the data-binding sub system. It is not recommended to call this method directly, unless you have to add an entity to a related collection without fetching that related collection.</remarks>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as a related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "SettingAlgemeen":
					// Set the flag before assignment so the setter's sync path does not see the
					// relation as unloaded and trigger a lazy fetch.
					_alreadyFetchedSettingAlgemeen = true;
					this.SettingAlgemeen = (SettingAlgemeenEntity)entity;
					break;
				default:
					break;
			}
		}
		
		/// <summary> Sets the related entity property to the entity specified. It doesn't look at the PropertyName of the IEntity specified but uses the specified fieldname</summary>
		/// <remarks>Run-time only. Used by EntityClasses/EntityCollection classes only to set an related entity property to a new value.</remarks>
		/// <param name="fieldName">The field containing the referential relation for which the entity has to be set</param>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "SettingAlgemeen":
					// Runs full sync setup directly, bypassing the property setter so no signal
					// goes back to the caller that is already linking both sides.
					SetupSyncSettingAlgemeen(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the PropertyName specified is recognized as a valid collection, it'll remove the entity from that collection.</summary>
		/// <remarks>Run-time only. This function is used by the LLBLGen Pro runtime library and should not be used by an end-user developer unless a very good motive.</remarks>
		/// <param name="relatedEntity">Entity to unset as a related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the relation to unset.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "SettingAlgemeen":
					// Passes resetFKFields true so SettingAlgemeenId is cleared along with the
					// reference.
					DesetupSyncSettingAlgemeen(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a list of all entities this entity depends on, that is, entities which have to be saved before this entity.</summary>
		/// <returns>List of entities this entity depends on.</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// Empty because this entity is never the PK side of a relation; nothing has to be
			// saved before it.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary> Gets a list of all entities this entity has a purely referential relationship with, which is used for delete rule evaluation. This means that all entities returned here don't have to be
		/// saved before this entity but can be saved when this entity is saved.</summary>
		/// <returns>List of entities this entity has a purely referential dependency from.</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			// The settings record is returned as referential only, so delete rules consider it
			// without forcing it to save first.
			if(_settingAlgemeen!=null)
			{
				toReturn.Add(_settingAlgemeen);
			}
			return toReturn;
		}

		/// <summary> Gets a list of all the member entity collections which are part of this entity</summary>
		/// <returns>List of member entity collections.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}

		#region Custom Methods
		
		/// <summary>Retrieves the entity using a persistent storage lookup by specifying the primary key fields. So when this method returns true, this object is ready for use, when it returns false, the object is not ready for use and will be out-of-sync.</summary>
		/// <param name="algParticipantId">PK value for AlgParticipant which data should be fetched into this AlgParticipant object</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid algParticipantId)
		{
			return FetchUsingPK(algParticipantId, null, null, null);
		}

		/// <summary>Retrieves the entity using a persistent storage lookup by specifying the primary key fields. So when this method returns true, this object is ready for use, when it returns false, the object is not ready for use and will be out-of-sync.</summary>
		/// <param name="algParticipantId">PK value for AlgParticipant which data should be fetched into this AlgParticipant object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid algParticipantId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(algParticipantId, prefetchPathToUse, null, null);
		}

		/// <summary>Retrieves the entity using a persistent storage lookup by specifying the primary key fields. So when this method returns true, this object is ready for use, when it returns false, the object is not ready for use and will be out-of-sync.</summary>
		/// <param name="algParticipantId">PK value for AlgParticipant which data should be fetched into this AlgParticipant object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid algParticipantId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(algParticipantId, prefetchPathToUse, contextToUse, null);
		}


		/// <summary>Retrieves the entity using a persistent storage lookup by specifying the primary key fields. So when this method returns true, this object is ready for use, when it returns false, the object is not ready for use and will be out-of-sync.</summary>
		/// <param name="algParticipantId">PK value for AlgParticipant which data should be fetched into this AlgParticipant object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <param name="excludedIncludedFields">The excluded included fields, can be null</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid algParticipantId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(algParticipantId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		
		/// <summary>Refetches this entity from the persistent storage. To be used when the entity isn't dirty. </summary>
		/// <returns>True if the refetch succeeded, false otherwise. When the return value is false, the entity is possibly out-of-sync</returns>
		/// <exception cref="ORMConcurrencyException">When the entity is dirty</exception>
		public override bool Refetch()
		{
			// Refetches by the current PK with no prefetch or context; local unsaved changes are
			// overwritten.
			return this.Fetch(this.AlgParticipantId, null, null, null);
		}
		
		/// <summary>Tests originalvalue of a field of this entity, to check for null. If a field is dirty and doesn't contain a new value, the original value of the field will be 
		///  different from the new value of the field (or null). Additionally, this routine will check on null on the original values if the field is null (uses IsNull() on EntityField).
		/// The method assumes the field exists, an assertion is raised when the field doesn't exist.</summary>
		/// <param name="fieldIndex">Index of the field to test off null</param>
		/// <returns>true if the original field is null, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(AlgParticipantFieldIndex fieldIndex)
		{
			// Reads IsNull of the field object, which the entity keeps for the original value, not
			// the current value.
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Tests if the value of the field of this entity, to check for null.
		/// Available routines: CheckIfCurrentFieldValueIsNull, CheckIfCurrentFieldValueIsDefaultValue, CheckIfLocalNewFieldValueIsNull, CheckIfLocalNewFieldValueIsDefaultValue, CheckIfCurrentDbFieldValueIsNull, CheckIfCurrentDbFieldValueIsDefaultValue</summary>
		/// <param name="fieldIndex">Index of the field to test off null</param>
		/// <returns>true if the original field is null, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(AlgParticipantFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}
		
		/// <summary> Gets all relations of this entity with other entities.</summary>
		/// <returns>List of all relations of AlgParticipantEntity</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new AlgParticipantRelations().GetAllRelations();
		}

		#endregion
		
		#region Custom Methods for relations		
		/// <summary>Retrieves the related entity of type 'SettingAlgemeenEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'SettingAlgemeenEntity' which is related to this entity.</returns>
		public SettingAlgemeenEntity GetSingleSettingAlgemeen()
		{
			return GetSingleSettingAlgemeen(false);
		}
		
		/// <summary>Retrieves the related entity of type 'SettingAlgemeenEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'SettingAlgemeenEntity' which is related to this entity.</returns>
		public virtual SettingAlgemeenEntity GetSingleSettingAlgemeen(bool forceFetch)
		{
			// Lazy loading is skipped while serializing, deserializing or in design mode, since a
			// database round trip there would alter state mid-stream or need a live connection.
			if( ( !_alreadyFetchedSettingAlgemeen || forceFetch || _alwaysFetchSettingAlgemeen) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				// The runtime may veto lazy loading for this relation, for example when the FK is
				// unset; then no query is issued.
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(AlgParticipantEntity.Relations.SettingAlgemeenEntityUsingSettingAlgemeenId);
				SettingAlgemeenEntity newEntity = new SettingAlgemeenEntity();
				if(this.ParticipatesInTransaction)
				{
					// Enlist the probe entity so its fetch sees uncommitted rows of the same
					// transaction.
					this.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.SettingAlgemeenId);
				}
				if(fetchResult)
				{
					// use the fetched entity.	Use the one in memory if available
					if (this.ActiveContext != null)
					{
						// Prefer the instance already tracked by the context so one row maps to
						// one object in memory.
						newEntity = (SettingAlgemeenEntity)this.ActiveContext.Get(newEntity);
					}
					this.SettingAlgemeen = newEntity;
				}
				else
				{
					if(_settingAlgemeenReturnsNewIfNotFound)
					{
						// Without a lazy load, an existing cached instance is kept; a new empty
						// one is only substituted when nothing is cached.
						if (performLazyLoading || (!performLazyLoading && this._settingAlgemeen == null))
						{
							this.SettingAlgemeen = newEntity;
						}
					}
					else
					{
						this.SettingAlgemeen = null;
					}
				}
				// A failed fetch leaves the flag false, so the next read retries the lookup.
				_alreadyFetchedSettingAlgemeen = fetchResult;
				if(this.ParticipatesInTransaction && !fetchResult)
				{
					// The probe entity was not kept, so it is taken out of the transaction to
					// avoid saving an empty record on commit.
					this.Transaction.Remove(newEntity);
				}
			}
			return _settingAlgemeen;
		}

		#endregion

		#region Custom Private Methods		
		/// <summary> Inserts this entity into its persistent store</summary>
		/// <returns>True if succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{

			DaoClasses.AlgParticipantDAO dao = (DaoClasses.AlgParticipantDAO)this.CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
		
		/// <summary> adds the sub-entities collections to the context, so recursive save will take place.</summary>
		protected override void AddInternalsToContext()
		{
			if(_settingAlgemeen!=null)
			{
				// Propagates the context to the related entity so a recursive save treats both as
				// one unit.
				_settingAlgemeen.ActiveContext = base.ActiveContext;
			}
		}
		
		/// <summary>Updates this entity into its persistent store which is already present.</summary>
		/// <returns>True if Updated, false otherwise</returns>
		protected override bool UpdateEntity()
		{

			DaoClasses.AlgParticipantDAO dao = (DaoClasses.AlgParticipantDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Updates this entity into its persistent store which is already present.</summary>
		/// <param name="updateRestriction">The update restriction to apply</param>
		/// <returns>True if Updated, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{

			DaoClasses.AlgParticipantDAO dao = (DaoClasses.AlgParticipantDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary>Initializes this instance and readies it for use</summary>
		/// <remarks>Run-time only.</remarks>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();		
			this.Fields = CreateFields();	
			// Set before InitClassMembers so any dependency-injected code sees an unsaved entity.
			this.IsNew = true;
			
			this.Validator = validatorToUse;
			InitClassMembers();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			OnInitialized();
		}

		/// <summary>Creates the fields object.</summary>
		/// <returns></returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Renneno.RnB.OrmRaming.EntityType.AlgParticipantEntity);
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		
		/// <summary>Creates the typed type default value provider.</summary>
		/// <returns>ITypeDefaultValue implementation.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new Renneno.RnB.OrmRaming.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Returns a dictionary with all related entities that were fetched with this entity. If no related entities were fetched, this method returns an empty dictionary</summary>
		/// <returns>Dictionary with the fetched related entities.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("SettingAlgemeen", _settingAlgemeen);
			return toReturn;
		}





		/// <summary>Initializes the class for fetching with the primary key field values specified. Can throw exceptions.</summary>
		/// <remarks> When custom code results in an exception which is caught inside this routine, the object will
		///			  not be marked as new. </remarks>
		protected virtual void InitClassFetch(System.Guid algParticipantId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END

			this.Fields = CreateFields();
			// precondition: fields should have been setup. 
			bool wasSuccesful = Fetch(algParticipantId, prefetchPathToUse, null, null);
			// A fetch that found no row leaves the entity new, so a later save inserts with the PK
			// just written instead of updating.
			this.IsNew = !wasSuccesful;
			
			OnInitialized();
		}


		/// <summary>Initializes the internal member collections and objects used in this class, like collections and helper objects.</summary>
		/// <remarks>Called from all constructors</remarks>
		private	void InitClassMembers()
		{
			_settingAlgemeen = null;
			// Default: the navigator returns an empty entity rather than null when nothing is
			// found.
			_settingAlgemeenReturnsNewIfNotFound = true;
			_alwaysFetchSettingAlgemeen = false;
			_alreadyFetchedSettingAlgemeen = false;

			// Runs after fields are reset so injected services see a clean state.
			PerformDependencyInjection();
			
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
			OnInitClassMembersComplete();
		}
		
		/// <summary>Sets up the custom property hashtables. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			// Every field gets its own empty dictionary, so a lookup for these names never returns
			// null; names must match the field names exactly.
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("AlgParticipantId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SettingAlgemeenId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Rol", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Naam", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Cp", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Tel", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Email", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Adres", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Referentiecode", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Dossiernr", fieldHashtable);
		}

		/// <summary>Desetups the sync logic for member _settingAlgemeen</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncSettingAlgemeen(bool signalRelatedEntity, bool resetFKFields)
		{
			// The final int array lists the FK fields cleared when resetFKFields is true; here
			// only SettingAlgemeenId.
			base.PerformDesetupSyncRelatedEntity( _settingAlgemeen, new PropertyChangedEventHandler( OnSettingAlgemeenPropertyChanged ), "SettingAlgemeen", AlgParticipantEntity.Relations.SettingAlgemeenEntityUsingSettingAlgemeenId, true, signalRelatedEntity, "AlgParticipant", resetFKFields, new int[] { (int)AlgParticipantFieldIndex.SettingAlgemeenId } );		
			// Cleared even if the desync call does nothing, so the cache never points at an
			// unlinked entity.
			_settingAlgemeen = null;
		}

		/// <summary>setups the sync logic for member _settingAlgemeen</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncSettingAlgemeen(IEntity relatedEntity)
		{
			// A reference check makes reassigning the same instance a no-op, avoiding a pointless
			// unlink and relink.
			if(_settingAlgemeen!=relatedEntity)
			{
				// Unlink the old entity and clear its FK first; then setup writes the new FK from
				// the new entity.
				DesetupSyncSettingAlgemeen(true, true);
				_settingAlgemeen = (SettingAlgemeenEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _settingAlgemeen, new PropertyChangedEventHandler( OnSettingAlgemeenPropertyChanged ), "SettingAlgemeen", AlgParticipantEntity.Relations.SettingAlgemeenEntityUsingSettingAlgemeenId, true, ref _alreadyFetchedSettingAlgemeen, new string[] {  } );
			}
		}
		/// <summary>Handles property change notifications which are sent by Entities which are related to this entity through a 1:1 or m:1 relation. It will sync the changed FK fields to the new related entity.</summary>
		/// <param name="sender">The related entity which fired the event.</param>
		/// <param name="e">PropertyChangedEventArgs instance containing the event data.</param>
		private void OnSettingAlgemeenPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// No related-entity property needs mirroring into this entity's fields, so every
			// notification falls through.
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}

		/// <summary>Fetches the entity from the persistent storage. Called from several constructors.</summary>
		/// <param name="algParticipantId">PK value for AlgParticipant which data should be fetched into this AlgParticipant object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <param name="excludedIncludedFields">The excluded included fields, can be null</param>
		/// <returns>true if Fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Guid algParticipantId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
	
				// __LLBLGENPRO_USER_CODE_REGION_START CustomFetchStart
				// __LLBLGENPRO_USER_CODE_REGION_END

				IDao dao = this.CreateDAOInstance();
				((IEntityFieldCore)this.Fields[(int)AlgParticipantFieldIndex.AlgParticipantId]).ForcedCurrentValueWrite(algParticipantId);
				// The PK is force-written first because FetchExisting builds its filter from this
				// entity's current PK field.
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged only by the resulting state; a missing row raises no
				// exception.
				bool fetchResult = (this.Fields.State == EntityState.Fetched);
				// __LLBLGENPRO_USER_CODE_REGION_START CustomFetchEnd
				// __LLBLGENPRO_USER_CODE_REGION_END
				return fetchResult;
			}
			finally
			{
				// Runs on every exit, including an exception from the DAO, so fetch hooks stay
				// paired.
				OnFetchComplete();
			}
		}
		/// <summary> Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>
		/// <returns>Returns the DAO instance responsible for this entity type.</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateAlgParticipantDAO();
		}

		/// <summary>Creates the entity factory for objects of this type, ready for use in higher order logic for this type of entity.</summary>
		/// <returns>Returns the entity factory for objects of this type</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new Renneno.RnB.OrmRaming.FactoryClasses.AlgParticipantEntityFactory();
		}
		#endregion
		#region Included code

		#endregion
		
		#region Custom Properties

		/// <summary> Gets the Relations object which holds all relations of this entity with other entity classes.</summary>
		public static RelationClasses.AlgParticipantRelations Relations
		{
			// A new instance on every access, so callers may alter the returned relations without
			// affecting others.
			get	{ return new RelationClasses.AlgParticipantRelations(); }
		}

		/// <summary> Gets the custom properties hashtable which is filled with custom properties specified in the project file for this EntityType/FieldType combination.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Gets the prefetch path element to fetch the related entity of type 'SettingAlgemeenEntity' 
		/// which represents the related entity of type 'SettingAlgemeenEntity'. The prefetch path created will only contain this one prefetch path element, which might result in an empty set. 
		/// as this prefetch path won't be embedded / transfered into another instance, a new one has to be created each time a prefetch path element is requested.</summary>
		public static IPrefetchPathElement PrefetchPathSettingAlgemeen { get { return new PrefetchPathElement((IEntityCollection)(new CollectionClasses.SettingAlgemeenCollection()), (IEntityRelation)GetRelationsForField("SettingAlgemeen")[0], (int)Renneno.RnB.OrmRaming.EntityType.AlgParticipantEntity, (int)Renneno.RnB.OrmRaming.EntityType.SettingAlgemeenEntity, 0, null, null, null, "SettingAlgemeen", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); } }

		#endregion


		#region Custom Functions
		#endregion
		
		#region Included Code

		#endregion
		
		#region LLBLGenProEntityName Property
		/// <summary> Gets the name of this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "AlgParticipantEntity";}
		}
		#endregion
		#region CustomPropertiesOfType Property
		/// <summary> Gets the custom properties for this entity type.</summary>
		/// <remarks>Wraps static field _customProperties</remarks>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return AlgParticipantEntity.CustomProperties;}
		}
		#endregion
		#region FieldsCustomProperties Property
		/// <summary>Gets a collection of field names which have custom properties. </summary>
		/// <remarks> Wraps static field _fieldsCustomProperties.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}
		#endregion
		#region FieldsCustomPropertiesOfType Property
		/// <summary>Gets a collection of field names which have custom properties. </summary>
		/// <remarks> Wraps static field _fieldsCustomProperties.</remarks>			
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return AlgParticipantEntity.FieldsCustomProperties; }
		}
		#endregion

		/// <summary> The AlgParticipantId property of the Entity AlgParticipant<br/><br/></summary>
		public virtual System.Guid AlgParticipantId
		{
			get { return (System.Guid)GetValue((int)AlgParticipantFieldIndex.AlgParticipantId, true); }
			set	{ SetValue((int)AlgParticipantFieldIndex.AlgParticipantId, value, true); }		}

		/// <summary> The SettingAlgemeenId property of the Entity AlgParticipant<br/><br/></summary>
		public virtual System.Guid SettingAlgemeenId
		{
			get { return (System.Guid)GetValue((int)AlgParticipantFieldIndex.SettingAlgemeenId, true); }
			set	{ SetValue((int)AlgParticipantFieldIndex.SettingAlgemeenId, value, true); }		}

		/// <summary> The Rol property of the Entity AlgParticipant<br/><br/></summary>
		public virtual System.String Rol
		{
			get { return (System.String)GetValue((int)AlgParticipantFieldIndex.Rol, true); }
			set	{ SetValue((int)AlgParticipantFieldIndex.Rol, value, true); }		}

		/// <summary> The Naam property of the Entity AlgParticipant<br/><br/></summary>
		public virtual System.String Naam
		{
			get { return (System.String)GetValue((int)AlgParticipantFieldIndex.Naam, true); }
			set	{ SetValue((int)AlgParticipantFieldIndex.Naam, value, true); }		}

		/// <summary> The Cp property of the Entity AlgParticipant<br/><br/></summary>
		public virtual System.String Cp
		{
			get { return (System.String)GetValue((int)AlgParticipantFieldIndex.Cp, true); }
			set	{ SetValue((int)AlgParticipantFieldIndex.Cp, value, true); }		}

		/// <summary> The Tel property of the Entity AlgParticipant<br/><br/></summary>
		public virtual System.String Tel
		{
			get { return (System.String)GetValue((int)AlgParticipantFieldIndex.Tel, true); }
			set	{ SetValue((int)AlgParticipantFieldIndex.Tel, value, true); }		}

		/// <summary> The Email property of the Entity AlgParticipant<br/><br/></summary>
		public virtual System.String Email
		{
			get { return (System.String)GetValue((int)AlgParticipantFieldIndex.Email, true); }
			set	{ SetValue((int)AlgParticipantFieldIndex.Email, value, true); }		}

		/// <summary> The Adres property of the Entity AlgParticipant<br/><br/></summary>
		public virtual System.String Adres
		{
			get { return (System.String)GetValue((int)AlgParticipantFieldIndex.Adres, true); }
			set	{ SetValue((int)AlgParticipantFieldIndex.Adres, value, true); }		}

		/// <summary> The Referentiecode property of the Entity AlgParticipant<br/><br/></summary>
		public virtual System.String Referentiecode
		{
			get { return (System.String)GetValue((int)AlgParticipantFieldIndex.Referentiecode, true); }
			set	{ SetValue((int)AlgParticipantFieldIndex.Referentiecode, value, true); }		}

		/// <summary> The Dossiernr property of the Entity AlgParticipant<br/><br/></summary>
		public virtual System.String Dossiernr
		{
			get { return (System.String)GetValue((int)AlgParticipantFieldIndex.Dossiernr, true); }
			set	{ SetValue((int)AlgParticipantFieldIndex.Dossiernr, value, true); }		}



		/// <summary> Gets / sets related entity of type 'SettingAlgemeenEntity'. The related entity is lazy loaded when it isn't fetched yet.<br/><br/></summary>
		[Browsable(false)]
		public virtual SettingAlgemeenEntity SettingAlgemeen
		{
			get	{ return GetSingleSettingAlgemeen(false); }
			set 
			{ 
				// During deserialization the other side is not yet wired, so sync is set up
				// directly without signalling back.
				if(this.IsDeserializing)
				{
					SetupSyncSettingAlgemeen(value);
				}
				else
				{
					if(value==null)
					{
						if(_settingAlgemeen != null)
						{
							// Clearing goes through the related entity, which calls
							// UnsetRelatedEntity here and resets the FK.
							_settingAlgemeen.UnsetRelatedEntity(this, "AlgParticipant");
						}
					}
					else
					{
						// Assignment is routed via the new entity so both sides and the FK are
						// updated together.
						if(_settingAlgemeen!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "AlgParticipant");
						}
					}
				}
			}
		}

		/// <summary> Gets or sets a value indicating whether the entity is fetched for the 1:1 related entity 'SettingAlgemeen'. I true, the entity will force refetch the entity, discarding any local changes</summary>
		[Browsable(false)]
		public bool AlwaysFetchSettingAlgemeen
		{
			get	{ return _alwaysFetchSettingAlgemeen; }
			set	{ _alwaysFetchSettingAlgemeen = value; }
		}
		/// <summary> Gets or sets a value indicating whether the setting of related entity 'SettingAlgemeen' has been done and the check didn't result in true (so the entity isn't there).</summary>
		[Browsable(false)]
		public bool AlreadyFetchedSettingAlgemeen
		{
			get { return _alreadyFetchedSettingAlgemeen;}
			set 
			{
				// Going from true to false drops the cached entity so the next read lazy-loads it
				// again.
				if(_alreadyFetchedSettingAlgemeen && !value)
				{
					this.SettingAlgemeen = null;
				}
				_alreadyFetchedSettingAlgemeen = value;
			}
		}

		/// <summary> Gets or sets a value indicating whether the navigator for the 1:1 related entity 'SettingAlgemeen' will return a new, empty entity instead of null, when the related entity isn't available.</summary>
		[Browsable(false)]
		public bool SettingAlgemeenReturnsNewIfNotFound
		{
			get	{ return _settingAlgemeenReturnsNewIfNotFound; }
			set	{ _settingAlgemeenReturnsNewIfNotFound = value; }
		}



		///<summary>Returns true if the current entity is a subtype of other entities. It will also return true if subtypes of this entity exists (IsInHierarchyOfType)</summary>
		///<remarks>Only useful in entity inheritance scenario's.</remarks>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary>Returns true if this entity is an actual subtype in an inheritance structure or if this entity is a supertype of other entities</summary>
		[Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		
		/// <summary>Returns int value of the entity type of this object. Used in relation to entity inheritance</summary>
		/// <remarks>Only useful in entity inheritance scenario's</remarks>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get {return (int)Renneno.RnB.OrmRaming.EntityType.AlgParticipantEntity; }
		}





		#region AuditComplete Events
		/// <summary> Event which is raised after an audit which deleted the entity is completed.</summary>
		public event EventHandler DeleteSucceeded;
		/// <summary> Event which is raised after any audit which required a fetch is completed.</summary>
		public event EventHandler FetchCompleted;
		/// <summary> This function will call the event handlers.</summary>
		public override void OnAuditDeleteOfEntity()
		{
			// Test for null before raising, because an event with no subscribers is null.
			if(DeleteSucceeded!=null)
			{
				DeleteSucceeded(this, null);
			}
			base.OnAuditDeleteOfEntity();
		}

		/// <summary> This function will call the event handlers.</summary>
		public override void OnAuditLoadOfEntity()
		{
			if(FetchCompleted!=null)
			{
				FetchCompleted(this, null);
			}
			base.OnAuditLoadOfEntity();
		}
		#endregion AuditComplete Events

		/// <summary>Gets a clone of this entity with RowGuid aware information is cloned.</summary>
		public AlgParticipantEntity GetClone()
		{
			AlgParticipantEntity cloneToReturn = new AlgParticipantEntity();
			// Cloned as dirty so every field is written when the clone is inserted.
			cloneToReturn.Fields = (IEntityFields)this.Fields.CloneAsDirty();
			cloneToReturn.IsNew = true;
			// set new rowguid
			cloneToReturn.AlgParticipantId		= System.Guid.NewGuid();
			ORMExtensionMethods.DoExtraCloningWork(this, cloneToReturn);
			return cloneToReturn;
		}

		/// <summary>Marks the tree this Entity is in as new. </summary>
		/// <remarks>
		/// This routine ensures that all entities are savable without Concurrency errors.
		/// </remarks>
		public void MarkeerTreeAsNew()
		{
			// Every field is flagged changed so the save issues a full insert with all values, not
			// an update.
			this.Fields.IsDirty = true;
			this.IsDirty = true;
			this.IsNew = true;
			for(int i=0;i<this.Fields.Count;i++)
			{
				this.Fields[i].IsChanged = true;
			}
			ORMExtensionMethods.DoExtraMarkeerTreeAsNew(this);

		}
		#region Class Member Declarations
		/// <summary>Member names of the related entities.</summary>
		public static class MemberNames
		{
			/// <summary>Member name SettingAlgemeen.</summary>
			public static readonly string SettingAlgemeen = "SettingAlgemeen";
		}
		#endregion

	}
}
