using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;

namespace Renneno.RnB.OrmRaming.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'SettingAlgemeen'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public partial class SettingAlgemeenEntity : CommonEntityBase, ISerializable, Renneno.RnB.OrmRaming.Interfaces.IKostengroepChild, Renneno.RnB.Common.Interfaces.INaam, Renneno.RnB.OrmRaming.Datataal.IMultilingualEntity, Renneno.RnB.Common.Interfaces.IEntityExtra, Renneno.RnB.Common.Interfaces.ICurrentTaal, Renneno.RnB.OrmRaming.Interfaces.IProjectGetter
	{ 
		#region Class Member Declarations
		private Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection _algInvoerItem;
		private bool	_alwaysFetchAlgInvoerItem, _alreadyFetchedAlgInvoerItem;
		private Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection _algParticipant;
		private bool	_alwaysFetchAlgParticipant, _alreadyFetchedAlgParticipant;
		private KostenGroepEntity _kostenGroep;
		private bool	_alwaysFetchKostenGroep, _alreadyFetchedKostenGroep, _kostenGroepReturnsNewIfNotFound;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		#endregion

		/// <summary> Static CTor for setting up custom property hashtables. </summary>
		static SettingAlgemeenEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> CTor</summary>
		public SettingAlgemeenEntity()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="settingAlgemeenId">PK value for SettingAlgemeen which data should be fetched into this SettingAlgemeen object</param>
		public SettingAlgemeenEntity(System.Guid settingAlgemeenId)
		{
			InitClassFetch(settingAlgemeenId, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="settingAlgemeenId">PK value for SettingAlgemeen which data should be fetched into this SettingAlgemeen object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public SettingAlgemeenEntity(System.Guid settingAlgemeenId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(settingAlgemeenId, null, prefetchPathToUse);
		}


		/// <summary> CTor</summary>
		/// <param name="settingAlgemeenId">PK value for SettingAlgemeen which data should be fetched into this SettingAlgemeen object</param>
		/// <param name="validator">The custom validator object for this SettingAlgemeenEntity</param>
		public SettingAlgemeenEntity(System.Guid settingAlgemeenId, IValidator validator)
		{
			InitClassFetch(settingAlgemeenId, validator, null);
		}
		
		/// <summary> CTor for deserialization</summary>
		protected SettingAlgemeenEntity(SerializationInfo info, StreamingContext context) : base (info, context)
		{
			_algInvoerItem = (Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection)info.GetValue("_algInvoerItem", typeof(Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection));
			_alwaysFetchAlgInvoerItem = info.GetBoolean("_alwaysFetchAlgInvoerItem");
			_alreadyFetchedAlgInvoerItem = info.GetBoolean("_alreadyFetchedAlgInvoerItem");

			_algParticipant = (Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection)info.GetValue("_algParticipant", typeof(Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection));
			_alwaysFetchAlgParticipant = info.GetBoolean("_alwaysFetchAlgParticipant");
			_alreadyFetchedAlgParticipant = info.GetBoolean("_alreadyFetchedAlgParticipant");
			_kostenGroep = (KostenGroepEntity)info.GetValue("_kostenGroep", typeof(KostenGroepEntity));
			if(_kostenGroep!=null)
			{
				_kostenGroep.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_kostenGroepReturnsNewIfNotFound = info.GetBoolean("_kostenGroepReturnsNewIfNotFound");
			_alwaysFetchKostenGroep = info.GetBoolean("_alwaysFetchKostenGroep");
			_alreadyFetchedKostenGroep = info.GetBoolean("_alreadyFetchedKostenGroep");

			FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Performs the desync setup when a FK field component of the PK is set.</summary>
		/// <param name="fieldIndex">Index of the field which is set.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((SettingAlgemeenFieldIndex)fieldIndex)
			{
				case SettingAlgemeenFieldIndex.KostenGroepId:
					DesetupSyncKostenGroep(true, false);
					_alreadyFetchedKostenGroep = false;
					break;		
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}


		/// <summary>Returns an inheritance info provider which provides inheritance information for this and child classes.</summary>
		/// <returns>A filled inheritance info provider</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return Renneno.RnB.OrmRaming.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Performs the fixups which are required after the xml file was read and after the dependency injection was done.</summary>
		protected override void PostReadXmlFixups()
		{
			_alreadyFetchedAlgInvoerItem = (_algInvoerItem.Count > 0);
			_alreadyFetchedAlgParticipant = (_algParticipant.Count > 0);
			_alreadyFetchedKostenGroep = (_kostenGroep != null);
		}

		/// <summary>Gets the relations the entity with the specified fieldName has. If the entity doesn't have the field, it will return an empty relationcollection</summary>
		/// <param name="fieldName">Name of the field which represents the foreign key to traverse</param>
		/// <returns>A RelationCollection instance with the relations the entity has for the foreign key specified. It will contain multiple relations if the field is
		/// used in different relations</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relations the entity with the specified fieldName has. If the entity doesn't have the field, it will return an empty relationcollection</summary>
		/// <param name="fieldName">Name of the field which represents the foreign key to traverse</param>
		/// <returns>A RelationCollection instance with the relations the entity has for the foreign key specified. It will contain multiple relations if the field is
		/// used in different relations. It will be empty if the foreign key isn't found in the entity.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "KostenGroep":
					toReturn.Add(Relations.KostenGroepEntityUsingKostenGroepId);
					break;
				case "AlgInvoerItem":
					toReturn.Add(Relations.AlgInvoerItemEntityUsingSettingAlgemeenId);
					break;
				case "AlgParticipant":
					toReturn.Add(Relations.AlgParticipantEntityUsingSettingAlgemeenId);
					break;

				default: break; // No relations found, return empty collection.
			}
			return toReturn;
		}

		/// <summary>Writes the related entities and the fetch flags of this entity to the serialization info.</summary>
		/// <param name="info">The serialization info to fill.</param>
		/// <param name="context">The streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_algInvoerItem", (!this.MarkedForDeletion?_algInvoerItem:null));
			info.AddValue("_alwaysFetchAlgInvoerItem", _alwaysFetchAlgInvoerItem);
			info.AddValue("_alreadyFetchedAlgInvoerItem", _alreadyFetchedAlgInvoerItem);
			info.AddValue("_algParticipant", (!this.MarkedForDeletion?_algParticipant:null));
			info.AddValue("_alwaysFetchAlgParticipant", _alwaysFetchAlgParticipant);
			info.AddValue("_alreadyFetchedAlgParticipant", _alreadyFetchedAlgParticipant);
			info.AddValue("_kostenGroep", (!this.MarkedForDeletion?_kostenGroep:null));
			info.AddValue("_kostenGroepReturnsNewIfNotFound", _kostenGroepReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchKostenGroep", _alwaysFetchKostenGroep);
			info.AddValue("_alreadyFetchedKostenGroep", _alreadyFetchedKostenGroep);
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as a related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "KostenGroep":
					_alreadyFetchedKostenGroep = true;
					this.KostenGroep = (KostenGroepEntity)entity;
					break;
				case "AlgInvoerItem":
					_alreadyFetchedAlgInvoerItem = true;
					if(entity!=null)
					{
						this.AlgInvoerItem.Add((AlgInvoerItemEntity)entity);
					}
					break;
				case "AlgParticipant":
					_alreadyFetchedAlgParticipant = true;
					if(entity!=null)
					{
						this.AlgParticipant.Add((AlgParticipantEntity)entity);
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
				case "KostenGroep":
					SetupSyncKostenGroep(relatedEntity);
					break;
				case "AlgInvoerItem":
					_algInvoerItem.Add((AlgInvoerItemEntity)relatedEntity);
					break;
				case "AlgParticipant":
					_algParticipant.Add((AlgParticipantEntity)relatedEntity);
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
				case "KostenGroep":
					DesetupSyncKostenGroep(false, true);
					break;
				case "AlgInvoerItem":
					this.PerformRelatedEntityRemoval(_algInvoerItem, relatedEntity, signalRelatedEntityManyToOne);
					break;
				case "AlgParticipant":
					this.PerformRelatedEntityRemoval(_algParticipant, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields). These entities will have to be persisted after this entity during a recursive save.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary> Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields). These
		/// entities will have to be persisted before this entity during a recursive save.</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			if(_kostenGroep!=null)
			{
				toReturn.Add(_kostenGroep);
			}
			return toReturn;
		}
		
		/// <summary> Gets a List of all entity collections stored as member variables in this entity. Only 1:n related collections are returned.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_algInvoerItem);
			toReturn.Add(_algParticipant);
			return toReturn;
		}

		/// <summary>Creates the entity fields object for this type.</summary>
		/// <returns>A valid IEntityFields object</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(OrmRaming.EntityType.SettingAlgemeenEntity);
		}

		/// <summary>Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>A new transaction object.</returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates a new ITypeDefaultValue instance used to produce default values for fields when not defined.</summary>
		/// <returns>A new, empty ITypeDefaultValue implementation.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new OrmRaming.HelperClasses.TypeDefaultValue();
		}

		/// <summary>Gets all related data objects, stored in a Dictionary, with in the value part the related data, and in the key part the name of the field which is mapped onto
		/// the related data. </summary>
		/// <returns>Dictionary with name of the navigator as the key and a reference to the related data object as the value.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("KostenGroep", _kostenGroep);
			toReturn.Add("AlgInvoerItem", _algInvoerItem);
			toReturn.Add("AlgParticipant", _algParticipant);
			return toReturn;
		}


		/// <summary> Initializes the class with the passed in parameters and tries to fetch an entity of this type using the PK values passed in. If no entity is found in the database,
		/// the entity is marked as new.</summary>
		/// <param name="settingAlgemeenId">PK value for SettingAlgemeen which data should be fetched into this SettingAlgemeen object</param>
		/// <param name="validator">The Validator instance which has to be used for this object. Pass null if no special validator is required. The validator object will be assigned to
		/// the Validator property of the object.</param>
		/// <param name="prefetchPathToUse">Prefetch path to use. If none is specified, an empty prefetch path is used.</param>
		protected virtual void InitClassFetch(System.Guid settingAlgemeenId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(settingAlgemeenId, prefetchPathToUse, null, null);
			base.IsNew = !wasSuccesful;
			OnInitialized();
		}

		/// <summary>Initializes the members of this entity and sub entities. This method is called from all constructors.</summary>
		/// <remarks>Will also perform dependency injection.</remarks>
		private void InitClassMembers()
		{
			_algInvoerItem = new Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection(new Renneno.RnB.OrmRaming.FactoryClasses.AlgInvoerItemEntityFactory());
			_algInvoerItem.SetContainingEntityInfo(this, "SettingAlgemeen");
			_alwaysFetchAlgInvoerItem = false;
			_alreadyFetchedAlgInvoerItem = false;

			_algParticipant = new Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection(new Renneno.RnB.OrmRaming.FactoryClasses.AlgParticipantEntityFactory());
			_algParticipant.SetContainingEntityInfo(this, "SettingAlgemeen");
			_alwaysFetchAlgParticipant = false;
			_alreadyFetchedAlgParticipant = false;
			_kostenGroep = null;
			_kostenGroepReturnsNewIfNotFound = true;
			_alwaysFetchKostenGroep = false;
			_alreadyFetchedKostenGroep = false;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
		
		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SettingAlgemeenId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KostenGroepId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("LocatieNaam", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("GlobisCode", fieldHashtable);
		}
		

#if !CF
		/// <summary>Removes the sync logic for member _kostenGroep</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncKostenGroep(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity(_kostenGroep, new PropertyChangedEventHandler( OnKostenGroepPropertyChanged ), "KostenGroep", Relations.KostenGroepEntityUsingKostenGroepId, true, signalRelatedEntity, "SettingAlgemeen", resetFKFields, new int[] { (int)SettingAlgemeenFieldIndex.KostenGroepId } );
			_kostenGroep = null;
		}
		
		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		private void SetupSyncKostenGroep(IEntity relatedEntity)
		{
			if(_kostenGroep!=relatedEntity)
			{		
				DesetupSyncKostenGroep(true, true);
				_kostenGroep = (KostenGroepEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity(_kostenGroep, new PropertyChangedEventHandler( OnKostenGroepPropertyChanged ), "KostenGroep", Relations.KostenGroepEntityUsingKostenGroepId, true, ref _alreadyFetchedKostenGroep, new string[] {  } );
			}
		}
		
		/// <summary>Handles property changed events of related entities.</summary>
		private void OnKostenGroepPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}

#endif

		/// <summary> Fetches the entity using the PK value passed to this method. Uses no prefetch path and default context.</summary>
		/// <param name="settingAlgemeenId">PK value for SettingAlgemeen which data should be fetched into this SettingAlgemeen object</param>
		/// <returns>true if data was succesfully fetched, false otherwise</returns>
		public bool FetchUsingPK(System.Guid settingAlgemeenId)
		{
			return FetchUsingPK(settingAlgemeenId, (IPrefetchPath)null, (Context)null, (ExcludeIncludeFieldsList)null);
		}

		/// <summary> Fetches the entity using the PK value passed to this method and using the custom prefetch path passed to this method.</summary>
		/// <param name="settingAlgemeenId">PK value for SettingAlgemeen which data should be fetched into this SettingAlgemeen object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if data was succesfully fetched, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid settingAlgemeenId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(settingAlgemeenId, prefetchPathToUse, (Context)null, (ExcludeIncludeFieldsList)null);
		}

		/// <summary> Fetches the entity using the PK value passed to this method and using the custom prefetch path passed to this method.</summary>
		/// <param name="settingAlgemeenId">PK value for SettingAlgemeen which data should be fetched into this SettingAlgemeen object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context instance to use. Can be null.</param>
		/// <returns>true if data was succesfully fetched, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid settingAlgemeenId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(settingAlgemeenId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the entity using the PK value passed to this method and using the custom prefetch path passed to this method.</summary>
		/// <param name="settingAlgemeenId">PK value for SettingAlgemeen which data should be fetched into this SettingAlgemeen object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context instance to use. Can be null.</param>
		/// <param name="excludedIncludedFields">The ExcludeIncludeFieldsList instance to use to define exclusions or inclusions for fields to fetch. Can be null.</param>
		/// <returns>true if data was succesfully fetched, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid settingAlgemeenId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(settingAlgemeenId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}
		/// <summary> Refetches this entity from the persistent storage</summary>
		/// <returns>true if data was succesfully fetched, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.SettingAlgemeenId, null, null, null);
		}

		/// <summary> Tests if the original field value of the field indicated by the passed in index equals the passed in value. If so, it may not be neccessary to save this entity as the value
		/// to save is already present in the DB.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field's original value equals the passed in value</param>
		/// <returns>True if the test succeeded, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(SettingAlgemeenFieldIndex fieldIndex)
		{
			return ((IEntityFieldCore)this.Fields[(int)fieldIndex]).IsNull;
		}

		/// <summary> Tests if the current field value of the field indicated by the passed in index equals the passed in value and will return true if the current value is null</summary>
		/// <param name="fieldIndex">Index of the field to test if that field's current value equals the passed in value</param>
		/// <returns>True if the test succeeded, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(SettingAlgemeenFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}


		/// <summary>Returns all IEntityRelation objects of which this entity is a source or a target of, or which is recursively re-attached to itself, also if it's a subtype or an empty collection if there aren't any.</summary>
		/// <returns>Generic list with EntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Renneno.RnB.OrmRaming.RelationClasses.SettingAlgemeenRelations().GetAllRelations();
		}

	
		/// <summary> Retrieves the related entity of type 'AlgInvoerItemCollection' stored in this entity. The related entity object will be fetched from the database and stored in this entity if it wasn't available already.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A collection holding the related entities of type 'AlgInvoerItem'</returns>
		public Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection GetMultiAlgInvoerItem(bool forceFetch)
		{
			return GetMultiAlgInvoerItem(forceFetch, _algInvoerItem.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves the related entity of type 'AlgInvoerItemCollection' stored in this entity. The related entity object will be fetched from the database and stored in this entity if it wasn't available already.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <param name="filter">Extra filter to limit the collection elements fetched</param>
		/// <returns>A collection holding the related entities of type 'AlgInvoerItem'</returns>
		public Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection GetMultiAlgInvoerItem(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiAlgInvoerItem(forceFetch, _algInvoerItem.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves the related entity of type 'AlgInvoerItemCollection' stored in this entity, creating new entity objects with the passed in factory.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <param name="entityFactoryToUse">Factory to use to get the target entity factory to generate new entity objects with</param>
		/// <returns>A collection holding the related entities of type 'AlgInvoerItem'</returns>
		public Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection GetMultiAlgInvoerItem(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiAlgInvoerItem(forceFetch, entityFactoryToUse, null);
		}

		/// <summary> Retrieves the related entity of type 'AlgInvoerItemCollection' stored in this entity using a relation of type '1:n'. If the  flag is set to  the entity will be retrieved from the database, regardless of whether it was already retrieved before. If the  flag is not set, the related entity will only be retrieved from the database if it wasn't retrieved before. The related entity object will be fetched using the factory . If it's not null, this method will also filter on that passed in filter. </summary>
		/// <param name="forceFetch">if true, the related entity collection is refetched from the persistent storage. Otherwise it will use the already loaded collection.</param>
		/// <param name="entityFactoryToUse">Factory to use to get the target entity factory to generate new entity objects with</param>
		/// <param name="filter">Extra filter to limit the collection elements fetched</param>
		/// <returns>A collection holding the related entities of type 'AlgInvoerItem'.</returns>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection GetMultiAlgInvoerItem(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedAlgInvoerItem || forceFetch || _alwaysFetchAlgInvoerItem) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction && !_algInvoerItem.ParticipatesInTransaction)
				{
					this.Transaction.Add(_algInvoerItem);
				}
								
				_algInvoerItem.SuppressClearInGetMulti=!forceFetch;

				if(entityFactoryToUse != null)
				{
					_algInvoerItem.EntityFactoryToUse = entityFactoryToUse;
				}
				_algInvoerItem.GetMultiManyToOne(this, filter);
				_algInvoerItem.SuppressClearInGetMulti=false;
				_alreadyFetchedAlgInvoerItem = true;
			}
			return _algInvoerItem;
		}

		/// <summary> Sets the collection parameters for the collection for 'AlgInvoerItem'. These settings will be taken into account
		/// when the property AlgInvoerItem is requested or GetMultiAlgInvoerItem is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to create. This can be used to define sortings directly in the fetch query.</param>
		public virtual void SetCollectionParametersAlgInvoerItem(Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_algInvoerItem.SortClauses=sortClauses;
			_algInvoerItem.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'AlgParticipantCollection' stored in this entity. The related entity object will be fetched from the database and stored in this entity if it wasn't available already.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A collection holding the related entities of type 'AlgParticipant'</returns>
		public Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection GetMultiAlgParticipant(bool forceFetch)
		{
			return GetMultiAlgParticipant(forceFetch, _algParticipant.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves the related entity of type 'AlgParticipantCollection' stored in this entity. The related entity object will be fetched from the database and stored in this entity if it wasn't available already.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <param name="filter">Extra filter to limit the collection elements fetched</param>
		/// <returns>A collection holding the related entities of type 'AlgParticipant'</returns>
		public Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection GetMultiAlgParticipant(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiAlgParticipant(forceFetch, _algParticipant.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves the related entity of type 'AlgParticipantCollection' stored in this entity, creating new entity objects with the passed in factory.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <param name="entityFactoryToUse">Factory to use to get the target entity factory to generate new entity objects with</param>
		/// <returns>A collection holding the related entities of type 'AlgParticipant'</returns>
		public Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection GetMultiAlgParticipant(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiAlgParticipant(forceFetch, entityFactoryToUse, null);
		}

		/// <summary> Retrieves the related entity of type 'AlgParticipantCollection' stored in this entity using a relation of type '1:n'. If the  flag is set to  the entity will be retrieved from the database, regardless of whether it was already retrieved before. If the  flag is not set, the related entity will only be retrieved from the database if it wasn't retrieved before. The related entity object will be fetched using the factory . If it's not null, this method will also filter on that passed in filter. </summary>
		/// <param name="forceFetch">if true, the related entity collection is refetched from the persistent storage. Otherwise it will use the already loaded collection.</param>
		/// <param name="entityFactoryToUse">Factory to use to get the target entity factory to generate new entity objects with</param>
		/// <param name="filter">Extra filter to limit the collection elements fetched</param>
		/// <returns>A collection holding the related entities of type 'AlgParticipant'.</returns>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection GetMultiAlgParticipant(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			if( ( !_alreadyFetchedAlgParticipant || forceFetch || _alwaysFetchAlgParticipant) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				if(this.ParticipatesInTransaction && !_algParticipant.ParticipatesInTransaction)
				{
					this.Transaction.Add(_algParticipant);
				}
								
				_algParticipant.SuppressClearInGetMulti=!forceFetch;

				if(entityFactoryToUse != null)
				{
					_algParticipant.EntityFactoryToUse = entityFactoryToUse;
				}
				_algParticipant.GetMultiManyToOne(this, filter);
				_algParticipant.SuppressClearInGetMulti=false;
				_alreadyFetchedAlgParticipant = true;
			}
			return _algParticipant;
		}

		/// <summary> Sets the collection parameters for the collection for 'AlgParticipant'. These settings will be taken into account
		/// when the property AlgParticipant is requested or GetMultiAlgParticipant is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to create. This can be used to define sortings directly in the fetch query.</param>
		public virtual void SetCollectionParametersAlgParticipant(Int64 maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_algParticipant.SortClauses=sortClauses;
			_algParticipant.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary> Retrieves the related entity of type 'KostenGroepEntity' stored in this entity. The related entity object will be fetched from the database and stored in this entity if it wasn't available already. If the fetch doesn't find the entity, a new entity is created and returned if the SettingAlgemeenEntity.KostenGroepReturnsNewIfNotFound property is set to true, otherwise null is returned.</summary>
		/// <returns>Fetched entity of type 'KostenGroepEntity' or a new entity if the fetch didn't find a related entity, and SettingAlgemeenEntity.KostenGroepReturnsNewIfNotFound is true. The value can be null.</returns>
		public KostenGroepEntity GetSingleKostenGroep()
		{
			return GetSingleKostenGroep(false);
		}

		/// <summary> Retrieves the related entity of type 'KostenGroepEntity' stored in this entity. The related entity object will be fetched from the database and stored in this entity if it wasn't available already. If the fetch doesn't find the entity, a new entity is created and returned if the SettingAlgemeenEntity.KostenGroepReturnsNewIfNotFound property is set to true, otherwise null is returned.</summary>
		/// <param name="forceFetch">if true it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>Fetched entity of type 'KostenGroepEntity' or a new entity if the fetch didn't find a related entity, and SettingAlgemeenEntity.KostenGroepReturnsNewIfNotFound is true. The value can be null.</returns>
		public virtual KostenGroepEntity GetSingleKostenGroep(bool forceFetch)
		{
			if( ( !_alreadyFetchedKostenGroep || forceFetch || _alwaysFetchKostenGroep) && !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
			{
				bool performLazyLoading = this.CheckIfLazyLoadingShouldOccur(Relations.KostenGroepEntityUsingKostenGroepId);
				KostenGroepEntity newEntity = new KostenGroepEntity();
				bool fetchResult = false;
				if(this.ParticipatesInTransaction)
				{
					this.Transaction.Add(newEntity);
				}
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.KostenGroepId);
				}
				if(fetchResult)
				{
					if(this.ActiveContext != null)
					{
						newEntity = (KostenGroepEntity)(this.ActiveContext.Get(newEntity));
					}
					this.KostenGroep = newEntity;
				}
				else
				{
					// There is no related entity, remove it if we're supposed to return with new.
					if(_kostenGroepReturnsNewIfNotFound)
					{
						// only set it if we did a fetch (we did a fetch if performLazyLoading = true) or if we're not performing a lazy load. This is done to
						// avoid that it seems that we overwrite a new related entity with a new entity when the related entity property is accessed for example in binding.
						if(performLazyLoading || (!performLazyLoading && _kostenGroep==null))
						{
							this.KostenGroep = newEntity;
						}
					}
					else
					{
						this.KostenGroep = null;
					}
				}
				_alreadyFetchedKostenGroep = fetchResult;

				if(this.ParticipatesInTransaction && !fetchResult)
				{
					this.Transaction.Remove(newEntity);
				}
			}
			return _kostenGroep;
		}
		/// <summary>Inserts the entity into the database.</summary>
		/// <returns>true if the action succeeded, false otherwise</returns>
		/// <remarks>Can be overriden to provide your own insert logic.</remarks>
		protected override bool InsertEntity()
		{
			DaoClasses.SettingAlgemeenDAO dao = (DaoClasses.SettingAlgemeenDAO)CreateDAOInstance();
			return dao.AddNew(base.Fields, this.Transaction);
		}
		
		/// <summary>Adds the internals to context, if the entity has fetched internals</summary>
		protected override void AddInternalsToContext()
		{
			_algInvoerItem.ActiveContext = base.ActiveContext;
			_algParticipant.ActiveContext = base.ActiveContext;
			if(_kostenGroep!=null)
			{
				_kostenGroep.ActiveContext = base.ActiveContext;
			}
		}


		/// <summary>Updates the current entity in the database.</summary>
		/// <returns>true if the action succeeded, false otherwise</returns>
		/// <remarks>Can be overriden to provide your own update logic.</remarks>
		protected override bool UpdateEntity()
		{
			DaoClasses.SettingAlgemeenDAO dao = (DaoClasses.SettingAlgemeenDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, this.Transaction);
		}

		/// <summary>Updates the current entity in the database using an updateRestriction.</summary>
		/// <param name="updateRestriction">The update restriction.</param>
		/// <returns>true if the action succeeded, false otherwise</returns>
		/// <remarks>Can be overriden to provide your own update logic.</remarks>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			DaoClasses.SettingAlgemeenDAO dao = (DaoClasses.SettingAlgemeenDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, this.Transaction, updateRestriction);
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			base.Fields = CreateFields();
			base.IsNew = true;

			// validator
			this.Validator = validatorToUse;

			InitClassMembers();
			OnInitialized();
		}


		/// <summary>Fetches the contents of this entity from the persistent storage using the passed prefetch path and optionally a context</summary>
		/// <param name="settingAlgemeenId">PK value for SettingAlgemeen which data should be fetched into this SettingAlgemeen object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for fetching the data. If not specified, an empty path is used.</param>
		/// <param name="contextToUse">Context to use for fetching. Can be null.</param>
		/// <param name="excludedIncludedFields">The ExcludeIncludeFieldsList instance to use to define exclusions or inclusions for fields to fetch. Can be null.</param>
		/// <returns>true if the fetch succeeded, false otherwise.</returns>
		private bool Fetch(System.Guid settingAlgemeenId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				((IEntityFieldCore)this.Fields[0]).ForcedCurrentValueWrite(settingAlgemeenId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		/// <summary>Creates the DAO instance for this entity.</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return OrmRaming.FactoryClasses.DAOFactory.CreateSettingAlgemeenDAO();
		}

		/// <summary>Creates a new instance of the EntityFactory related to this entity</summary>
		/// <returns>EntityFactory for this entity</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new Renneno.RnB.OrmRaming.FactoryClasses.SettingAlgemeenEntityFactory();
		}
	
		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static Renneno.RnB.OrmRaming.RelationClasses.SettingAlgemeenRelations Relations
		{
			get	{ return new Renneno.RnB.OrmRaming.RelationClasses.SettingAlgemeenRelations(); }
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties; }
		}

		/// <summary> Returns a new IPrefetchPathElement object which contains in it the information of this object's relationship with AlgInvoerItemEntity
		/// over the 1:n relation they have, using the relation between the fields:
		/// SettingAlgemeen.SettingAlgemeenId - AlgInvoerItem.SettingAlgemeenId
		/// </summary>
		public static IPrefetchPathElement PrefetchPathAlgInvoerItem
		{
			get
			{
				return new PrefetchPathElement((IEntityCollection)(new Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection()),
					(IEntityRelation)(SettingAlgemeenEntity.GetRelationsForField("AlgInvoerItem")[0]), (int)OrmRaming.EntityType.SettingAlgemeenEntity, (int)OrmRaming.EntityType.AlgInvoerItemEntity, 0, null, null, null, "AlgInvoerItem", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}
		
		/// <summary> Returns a new IPrefetchPathElement object which contains in it the information of this object's relationship with AlgParticipantEntity
		/// over the 1:n relation they have, using the relation between the fields:
		/// SettingAlgemeen.SettingAlgemeenId - AlgParticipant.SettingAlgemeenId
		/// </summary>
		public static IPrefetchPathElement PrefetchPathAlgParticipant
		{
			get
			{
				return new PrefetchPathElement((IEntityCollection)(new Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection()),
					(IEntityRelation)(SettingAlgemeenEntity.GetRelationsForField("AlgParticipant")[0]), (int)OrmRaming.EntityType.SettingAlgemeenEntity, (int)OrmRaming.EntityType.AlgParticipantEntity, 0, null, null, null, "AlgParticipant", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}
		
		/// <summary> Returns a new IPrefetchPathElement object which contains in it the information of this object's relationship with KostenGroepEntity
		/// over the 1:1 relation they have, using the relation between the fields:
		/// SettingAlgemeen.KostenGroepId - KostenGroep.KostenGroepId
		/// </summary>
		public static IPrefetchPathElement PrefetchPathKostenGroep
		{
			get
			{
				return new PrefetchPathElement((IEntityCollection)(new Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection()),
					(IEntityRelation)(SettingAlgemeenEntity.GetRelationsForField("KostenGroep")[0]), (int)OrmRaming.EntityType.SettingAlgemeenEntity, (int)OrmRaming.EntityType.KostenGroepEntity, 0, null, null, null, "KostenGroep", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne);
			}
		}
		

		/// <summary> The friendly name of this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName 
		{
			get { return "SettingAlgemeenEntity"; }
		}
	
		/// <summary> The custom properties for this entity. The dictionary is accessed through the CustomPropertyOfTypes.</summary>
		[XmlIgnore, Browsable(false)]		
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get	{ return CustomProperties;}
		}
		
		/// <summary> The custom properties for the type of this entity instance. </summary>
		/// <remarks> The Dictionary returned is keyed on field name.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary> The custom properties for the fields for this type of entity instance. </summary>
		[XmlIgnore, Browsable(false)]		
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}

		/// <summary> Gets / sets the value of the SettingAlgemeenId property. <br/><br/>
		/// </summary>
		/// <remarks>Mapped on  table field: "SettingAlgemeen"."SettingAlgemeenId".<br/>
		/// Table field type characteristics (type, precision, scale, length): PK, UniqueIdentifier, 0, 0, 0.<br/>
		/// Property type characteristics (type, precision, scale, length): Guid, 0, 0, 0.<br/>
		/// Property behavior characteristics (nullable, read-only, primary-key, identity-column, etc.): HasDefault, IsPrimaryKey.<br/>
		/// </remarks>
		public virtual System.Guid SettingAlgemeenId
		{
			get { return (System.Guid)GetValue((int)SettingAlgemeenFieldIndex.SettingAlgemeenId, true); }
			set { SetValue((int)SettingAlgemeenFieldIndex.SettingAlgemeenId, value, true); }
		}

		/// <summary> Gets / sets the value of the KostenGroepId property. <br/><br/>
		/// </summary>
		/// <remarks>Mapped on  table field: "SettingAlgemeen"."KostenGroepId".<br/>
		/// Table field type characteristics (type, precision, scale, length): uniqueidentifier, 0, 0, 0.<br/>
		/// Property type characteristics (type, precision, scale, length): Guid, 0, 0, 0.<br/>
		/// Property behavior characteristics (nullable, read-only, primary-key, identity-column, etc.): HasDefault.<br/>
		/// Dependency information (dependency property name, dependent status): KostenGroep, IsDependent.<br/>
		/// </remarks>
		public virtual System.Guid KostenGroepId
		{
			get { return (System.Guid)GetValue((int)SettingAlgemeenFieldIndex.KostenGroepId, true); }
			set { SetValue((int)SettingAlgemeenFieldIndex.KostenGroepId, value, true); }
		}

		/// <summary> Gets / sets the value of the LocatieNaam property. <br/><br/>
		/// </summary>
		/// <remarks>Mapped on  table field: "SettingAlgemeen"."LocatieNaam".<br/>
		/// Table field type characteristics (type, precision, scale, length): nvarchar, 0, 0, 100.<br/>
		/// Property type characteristics (type, precision, scale, length): String, 0, 0, 100.<br/>
		/// Property behavior characteristics (nullable, read-only, primary-key, identity-column, etc.): Nullable.<br/>
		/// </remarks>
		public virtual System.String LocatieNaam
		{
			get { return (System.String)GetValue((int)SettingAlgemeenFieldIndex.LocatieNaam, true); }
			set { SetValue((int)SettingAlgemeenFieldIndex.LocatieNaam, value, true); }
		}

		/// <summary> Gets / sets the value of the GlobisCode property. <br/><br/>
		/// </summary>
		/// <remarks>Mapped on  table field: "SettingAlgemeen"."GlobisCode".<br/>
		/// Table field type characteristics (type, precision, scale, length): nvarchar, 0, 0, 100.<br/>
		/// Property type characteristics (type, precision, scale, length): String, 0, 0, 100.<br/>
		/// Property behavior characteristics (nullable, read-only, primary-key, identity-column, etc.): Nullable.<br/>
		/// </remarks>
		public virtual System.String GlobisCode
		{
			get { return (System.String)GetValue((int)SettingAlgemeenFieldIndex.GlobisCode, true); }
			set { SetValue((int)SettingAlgemeenFieldIndex.GlobisCode, value, true); }
		}
		
		/// <summary> Gets the collection instance referenced by this entity, which contains the entities related to this entity through the relation AlgInvoerItemEntityUsingSettingAlgemeenId.</summary>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.AlgInvoerItemCollection AlgInvoerItem { get { return GetMultiAlgInvoerItem(false); } }

		/// <summary>Gets / sets the AlwaysFetch flag for the 1:n related AlgInvoerItem collection. When set to true, the AlgInvoerItem is
		/// always refetched from the database when the property is requested inside a property. When false, AlgInvoerItem is fetched
		/// only once.</summary>
		[Browsable(false)]
		public bool AlwaysFetchAlgInvoerItem
		{
			get { return _alwaysFetchAlgInvoerItem; }
			set { _alwaysFetchAlgInvoerItem = value; }
		}

		/// <summary>Gets / sets the AlreadyFetched flag for the 1:n related AlgInvoerItem collection. When set to false, after the next read
		/// of AlgInvoerItem the collection is refetched. When true, the collection is not fetched again.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedAlgInvoerItem
		{
			get { return _alreadyFetchedAlgInvoerItem; }
			set 
			{
				if(_alreadyFetchedAlgInvoerItem && !value && (_algInvoerItem != null))
				{
					_algInvoerItem.Clear();
				}
				_alreadyFetchedAlgInvoerItem = value; 
			}
		}
		
		/// <summary> Gets the collection instance referenced by this entity, which contains the entities related to this entity through the relation AlgParticipantEntityUsingSettingAlgemeenId.</summary>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.AlgParticipantCollection AlgParticipant { get { return GetMultiAlgParticipant(false); } }

		/// <summary>Gets / sets the AlwaysFetch flag for the 1:n related AlgParticipant collection. When set to true, the AlgParticipant is
		/// always refetched from the database when the property is requested inside a property. When false, AlgParticipant is fetched
		/// only once.</summary>
		[Browsable(false)]
		public bool AlwaysFetchAlgParticipant
		{
			get { return _alwaysFetchAlgParticipant; }
			set { _alwaysFetchAlgParticipant = value; }
		}

		/// <summary>Gets / sets the AlreadyFetched flag for the 1:n related AlgParticipant collection. When set to false, after the next read
		/// of AlgParticipant the collection is refetched. When true, the collection is not fetched again.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedAlgParticipant
		{
			get { return _alreadyFetchedAlgParticipant; }
			set 
			{
				if(_alreadyFetchedAlgParticipant && !value && (_algParticipant != null))
				{
					_algParticipant.Clear();
				}
				_alreadyFetchedAlgParticipant = value; 
			}
		}

		/// <summary> Gets / sets related entity of type 'KostenGroepEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/></summary>
		[Browsable(false)]
		public virtual KostenGroepEntity KostenGroep
		{
			get	{ return GetSingleKostenGroep(false); }
			set
			{
				if(base.IsDeserializing)
				{
					SetupSyncKostenGroep(value);
				}
				else
				{
					if(value==null)
					{
						if(_kostenGroep != null)
						{
							_kostenGroep.UnsetRelatedEntity(this, "SettingAlgemeen");
						}
					}
					else
					{
						if(_kostenGroep!=value)
						{
							value.SetRelatedEntity(this, "SettingAlgemeen");
						}
					}
				}
			}
		}


		/// <summary>Gets / sets the AlwaysFetch flag for the 1:1 related Kostengroep instance. Then the entity will be refetched with a refetch
		/// strategy whenever the property is accessed. When false (default), the property Kostengroep is only fetched once. </summary>
		[Browsable(false)]
		public bool AlwaysFetchKostenGroep
		{
			get { return _alwaysFetchKostenGroep; }
			set { _alwaysFetchKostenGroep = value; }
		}

		/// <summary>Gets / sets the flag if the property Kostengroep instance will be set to new if there is no related entity found in the database (true), or
		/// will be set to null (false)</summary>
		[Browsable(false)]
		public bool KostenGroepReturnsNewIfNotFound
		{
			get { return _kostenGroepReturnsNewIfNotFound; }
			set { _kostenGroepReturnsNewIfNotFound = value; }
		}

		/// <summary>Gets / sets the PropertiesAlreadyFetched flag for the m:1 (optional or mandatory) or 1:1 (optional or mandatory) related KostenGroep instance. When false, the next time the related entity is requested from the client code, the fetch action is performed
		/// to fetch the entity from the persistent storage.</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKostenGroep
		{
			get { return _alreadyFetchedKostenGroep; }
			set 
			{
				if(_alreadyFetchedKostenGroep && !value)
				{
					this.KostenGroep = null;
				}
				_alreadyFetchedKostenGroep = value;
			}
		}
		/// <summary> Indicates if this entity is a subtype. This is read-only. It's mainly for use by the O/R mapper. Databinding is also easier using this property.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}


		/// <summary> Indicates the direct super type entity in an hierarchy this entity instance is of. </summary>
		[Browsable(false), XmlIgnore]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary> Gets the type of the hierarchy this entity instance is in. This is read-only. It's mainly for use by the O/R mapper. </summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)Renneno.RnB.OrmRaming.EntityType.SettingAlgemeenEntity; }
		}

		#endregion
		
		#region Custom Entity Code

		private EventHandler _deleteSucceeded, _fetchCompleted;


		/// <summary> Event which is raised when the deletion of this entity is audited.</summary>
		public event EventHandler DeleteSucceeded
		{
			add
			{
				EventHandler handler;
				EventHandler toSet;
				do
				{
					handler=_deleteSucceeded;
					toSet = (EventHandler)Delegate.Combine(handler, value);
					
				} while(handler!=System.Threading.Interlocked.CompareExchange<EventHandler>(ref _deleteSucceeded, toSet, handler));
			}
				
			remove
			{
				EventHandler handler;
				EventHandler toSet;
				do
				{
					handler=_deleteSucceeded;
					toSet = (EventHandler)Delegate.Remove(handler, value);
					
				} while(handler!=System.Threading.Interlocked.CompareExchange<EventHandler>(ref _deleteSucceeded, toSet, handler));
			}
		}
		
		/// <summary> Called by base when an audit of deleting of the entity is done.</summary>
		public override void OnAuditDeleteOfEntity()
		{
			if(_deleteSucceeded != null)
			{
				_deleteSucceeded(this, null);
			}
			
			base.OnAuditDeleteOfEntity();
		}



		/// <summary> Event which is raised when the loading of this entity is audited.</summary>
		public event EventHandler FetchCompleted
		{
			add
			{
				EventHandler handler;
				EventHandler toSet;
				do
				{
					handler=_fetchCompleted;
					toSet = (EventHandler)Delegate.Combine(handler, value);
					
				} while(handler!=System.Threading.Interlocked.CompareExchange<EventHandler>(ref _fetchCompleted, toSet, handler));
			}
				
			remove
			{
				EventHandler handler;
				EventHandler toSet;
				do
				{
					handler=_fetchCompleted;
					toSet = (EventHandler)Delegate.Remove(handler, value);
					
				} while(handler!=System.Threading.Interlocked.CompareExchange<EventHandler>(ref _fetchCompleted, toSet, handler));
			}
		}
		
		/// <summary> Called by base when an audit of loading of the entity is done.</summary>
		public override void OnAuditLoadOfEntity()
		{
			if(_fetchCompleted != null)
			{
				_fetchCompleted(this, null);
			}
			
			base.OnAuditLoadOfEntity();
		}



		#endregion

	}
}
