using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;

namespace Renneno.RnB.OrmRaming.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'SettingFinancieel'.<br/><br/>
	/// </summary>
	[Serializable]
	public class SettingFinancieelEntity : CommonEntityBase, Interfaces.IKostengroepChild, Common.Interfaces.INaam, Datataal.IMultilingualEntity, Common.Interfaces.IEntityExtra, Common.Interfaces.ICurrentTaal, Interfaces.IProjectGetter
	{
		private Datataal.MultilingualExtender m_multilingualExtender;
		
		private Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection	_inflatie;
		private bool	_alwaysFetchInflatie, _alreadyFetchedInflatie;
		private KostenGroepEntity _kostenGroep;
		private bool	_alwaysFetchKostenGroep, _alreadyFetchedKostenGroep, _kostenGroepReturnsNewIfNotFound;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		#region Class Constructors

		static SettingFinancieelEntity()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary> Initializes a new instance of the <see cref="SettingFinancieelEntity"/> class.</summary>
		public SettingFinancieelEntity()
		{
			InitClassEmpty(null);
		}
		
		/// <summary> Initializes a new instance of the <see cref="SettingFinancieelEntity"/> class and fetches its data using the PK value specified.</summary>
		/// <param name="settingFinancieelId">PK value for SettingFinancieel which data should be fetched into this SettingFinancieel object</param>
		public SettingFinancieelEntity(System.Guid settingFinancieelId)
		{
			InitClassFetch(settingFinancieelId, null, null);
		}
		
		/// <summary> Initializes a new instance of the <see cref="SettingFinancieelEntity"/> class using a prefetch path.</summary>
		/// <param name="settingFinancieelId">PK value for SettingFinancieel which data should be fetched into this SettingFinancieel object</param>
		/// <param name="prefetchPathToUse">A 'prefetch' path to use for this fetch</param>
		public SettingFinancieelEntity(System.Guid settingFinancieelId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(settingFinancieelId, null, prefetchPathToUse);
		}

		/// <summary> Initializes a new instance of the <see cref="SettingFinancieelEntity"/> class using a Validator.</summary>
		/// <param name="settingFinancieelId">PK value for SettingFinancieel which data should be fetched into this SettingFinancieel object</param>
		/// <param name="validator">The custom validator object for this SettingFinancieelEntity</param>
		public SettingFinancieelEntity(System.Guid settingFinancieelId, IValidator validator)
		{
			InitClassFetch(settingFinancieelId, validator, null);
		}
				

		/// <summary> Private constructor, for (de)serialization</summary>
		protected SettingFinancieelEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_inflatie = (Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection)info.GetValue("_inflatie", typeof(Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection));
			_alwaysFetchInflatie = info.GetBoolean("_alwaysFetchInflatie");
			_alreadyFetchedInflatie = info.GetBoolean("_alreadyFetchedInflatie");

			_kostenGroep = (KostenGroepEntity)info.GetValue("_kostenGroep", typeof(KostenGroepEntity));
			if(_kostenGroep!=null)
			{
				// The handler is re-attached because event subscriptions are not restored by
				// deserialization.
				_kostenGroep.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_kostenGroepReturnsNewIfNotFound = info.GetBoolean("_kostenGroepReturnsNewIfNotFound");
			_alwaysFetchKostenGroep = info.GetBoolean("_alwaysFetchKostenGroep");
			_alreadyFetchedKostenGroep = info.GetBoolean("_alreadyFetchedKostenGroep");

			// Must come after the members are restored so the base fixup can use field and
			// persistence info on the complete object.
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		#endregion
		
		/// <summary>Performs the desync setup when a FK field has been changed. The related entity (if any) referenced through the FK field will be dereferenced and the PK fields of the related entity are updated if they're part of the PK of the related entity.</summary>
		/// <param name="fieldIndex">Index of the field which was changed</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			SettingFinancieelFieldIndex fieldIndexAsEnum = (SettingFinancieelFieldIndex)fieldIndex;
			switch(fieldIndexAsEnum)
			{
				case SettingFinancieelFieldIndex.KostenGroepId:
					// After the FK value changes the cached KostenGroep no longer matches, so it
					// is detached without resetting the FK field just written and marked unfetched
					// to force a reload.
					DesetupSyncKostenGroep(true, false);
					_alreadyFetchedKostenGroep = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}

		/// <summary> Will perform post-ReadXml actions</summary>
		/// <returns>The inheritance info provider of this project.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>Performs post-read logic for fixups for FK fields which are marked to be updated after a entity Save().</summary>
		protected override void PostReadXmlFixups()
		{
			// After reading XML the fetched flags are derived from what was present: an empty
			// Inflatie list counts as not fetched and will be queried on first access.
			_alreadyFetchedInflatie = (_inflatie.Count > 0);
			_alreadyFetchedKostenGroep = (_kostenGroep != null);

		}

		/// <summary>Returns the relation informatie for the field with the field name specified.</summary>
		/// <param name="fieldName">Name of the field of which the relation objects have to be collected.</param>
		/// <returns>RelationCollection with the all relations the field with the name specified is involved with.</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return SettingFinancieelEntity.GetRelationsForField(fieldName);
		}


		/// <summary>Returns the relation informatie for the field with the field name specified. Static version</summary>
		/// <param name="fieldName">Name of the field of which the relation objects have to be collected.</param>
		/// <returns>RelationCollection with the all relations the field with the name specified is involved with.</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName)
			{
				case "KostenGroep":
					toReturn.Add(SettingFinancieelEntity.Relations.KostenGroepEntityUsingKostenGroepId);
					break;
				case "Inflatie":
					toReturn.Add(SettingFinancieelEntity.Relations.InflatieEntityUsingSettingFinancieelId);
					break;
				default:
					break;
			}
			return toReturn;
		}


		/// <summary>Implementation of the ISerializable.GetObjectData() called by .NET's serialization mechanism. Is used for more than just .NET binary serialization. Called by GetDependencyInfo in CommonEntityBase.</summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		/// <exception cref="T:System.Security.Permissions.SecurityPermission"><see cref="T:System.Security.Permissions.SecurityPermission"/> for serializing. Infrastructure permission.</exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion serializes without its related data, so deleted graphs
			// are not carried along.
			info.AddValue("_inflatie", (!this.MarkedForDeletion?_inflatie:null));
			info.AddValue("_alwaysFetchInflatie", _alwaysFetchInflatie);
			info.AddValue("_alreadyFetchedInflatie", _alreadyFetchedInflatie);
			info.AddValue("_kostenGroep", (!this.MarkedForDeletion?_kostenGroep:null));
			info.AddValue("_kostenGroepReturnsNewIfNotFound", _kostenGroepReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchKostenGroep", _alwaysFetchKostenGroep);
			info.AddValue("_alreadyFetchedKostenGroep", _alreadyFetchedKostenGroep);

			base.GetObjectData(info, context);
		}
		

		/// <summary>Sets the related entity property to the entity specified. If the propertyName specified is "Parent", the current entity will be added to the parent's relposted entitycollection. If the propertyname is the name of a 1:1 relation, the related entity will be set with its corresponding property to the current entity.</summary>
		/// <param name="propertyName">Name of the property which is actually the name of the relation. If parameter entity is not null this value should be valid. </param>
		/// <param name="entity">Entity which is the new related entity. This value can be null, which essential means that the current related entity should be unset.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "KostenGroep":
					// The flag is set before assignment so the property setter does not trigger a
					// fetch.
					_alreadyFetchedKostenGroep = true;
					this.KostenGroep = (KostenGroepEntity)entity;
					break;
				case "Inflatie":
					_alreadyFetchedInflatie = true;
					// A null entity only sets the fetched flag and adds nothing to the collection.
					if(entity!=null)
					{
						this.Inflatie.Add((InflatieEntity)entity);
					}
					break;
				default:
					break;
			}
		}

		/// <summary> Sets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">The related entity.</param>
		/// <param name="fieldName">Name of the field.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "KostenGroep":
					SetupSyncKostenGroep(relatedEntity);
					break;
				case "Inflatie":
					_inflatie.Add((InflatieEntity)relatedEntity);
					break;
				default:
					break;
			}
		}


		/// <summary> Disassociates the related entity. If the relation is mapped on a referential constraint in the database it will perform the necessary disassociation logic as well, for example nulling out the field mapped onto the columns of the referential constraint in a related entity</summary>
		/// <param name="relatedEntity">The related entity to disassociate from</param>
		/// <param name="fieldName">Name of the field on the related property which is pointing to this entity.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "KostenGroep":
					DesetupSyncKostenGroep(false, true);
					break;
				case "Inflatie":
					base.PerformRelatedEntityRemoval(_inflatie, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities depending on the current entity. Doesn't get back any deeper than one level deep. Override in leaf classes.</summary>
		/// <returns>Empty List, as this has no depending entities</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			// Returns an empty list since no entity here has to be saved before this one.
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary> Gets a list of all entities depending on the current entity. Doesn't get back any deeper than one level deep. This version simply returns entities without infrastructure stuff getting in the way, which should work fine for most usage scenarios. </summary>
		/// <returns>The list of depending entities.</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			// KostenGroep is listed as a dependent because this entity holds its FK and it must be
			// saved first.
			if(_kostenGroep!=null)
			{
				toReturn.Add(_kostenGroep);
			}

			return toReturn;
		}
		
		/// <summary> Gets a list of all entity collections stored as member variables in this entity. This method is used for recursive operations. </summary>
		/// <returns>List of IEntityCollection objects.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			// Only Inflatie is a member collection; KostenGroep is a single reference and is
			// reported through GetDependentRelatedEntities instead.
			toReturn.Add(_inflatie);
			return toReturn;
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="settingFinancieelId">PK value for SettingFinancieel which data should be fetched into this SettingFinancieel object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid settingFinancieelId)
		{
			return FetchUsingPK(settingFinancieelId, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="settingFinancieelId">PK value for SettingFinancieel which data should be fetched into this SettingFinancieel object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid settingFinancieelId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(settingFinancieelId, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="settingFinancieelId">PK value for SettingFinancieel which data should be fetched into this SettingFinancieel object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid settingFinancieelId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(settingFinancieelId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="settingFinancieelId">PK value for SettingFinancieel which data should be fetched into this SettingFinancieel object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid settingFinancieelId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(settingFinancieelId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.SettingFinancieelId, null, null, null);
		}

		/// <summary> Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(SettingFinancieelFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(SettingFinancieelFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list of all the EntityRelation objects the type of this instance has.</summary>
		/// <returns>A list of all the EntityRelation objects the type of this instance has. Hierarchy relations are excluded.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new Renneno.RnB.OrmRaming.RelationClasses.SettingFinancieelRelations().GetAllRelations();
		}

		/// <summary> Retrieves all related entities of type 'InflatieEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <returns>Filled collection with all related entities of type 'InflatieEntity'</returns>
		public Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection GetMultiInflatie(bool forceFetch)
		{
			return GetMultiInflatie(forceFetch, _inflatie.EntityFactoryToUse, null);
		}

		/// <summary> Retrieves all related entities of type 'InflatieEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of type 'InflatieEntity'</returns>
		public Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection GetMultiInflatie(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiInflatie(forceFetch, _inflatie.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves all related entities of type 'InflatieEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection GetMultiInflatie(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiInflatie(forceFetch, entityFactoryToUse, null);
		}

		/// <summary> Retrieves all related entities of type 'InflatieEntity' using a relation of type '1:n'.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the collection and will rerun the complete query instead</param>
		/// <param name="entityFactoryToUse">The entity factory to use for the GetMultiManyToOne() routine.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>Filled collection with all related entities of the type constructed by the passed in entity factory</returns>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection GetMultiInflatie(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{
			// A fetch only happens when the rows are not loaded yet, a refetch is forced, or
			// always-fetch is on, and never while serializing, deserializing or in design mode,
			// because touching the database then would corrupt the stream or the designer.
			if( ( !_alreadyFetchedInflatie || forceFetch || _alwaysFetchInflatie) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				// The collection joins the entity's transaction before fetching so the read sees
				// uncommitted rows of that transaction; it is added only once.
				if(base.ParticipatesInTransaction && !_inflatie.ParticipatesInTransaction)
				{
					base.Transaction.Add(_inflatie);
				}
				// While not forcing a fetch, the collection is told not to clear itself, so rows
				// added in memory survive the query and fetched rows are merged in. The flag is
				// reset right after so later direct fetches on the collection behave normally.
				_inflatie.SuppressClearInGetMulti = !forceFetch;
				if(entityFactoryToUse != null)
				{
					_inflatie.EntityFactoryToUse = entityFactoryToUse;
				}
				_inflatie.GetMultiManyToOne(this, filter);
				_inflatie.SuppressClearInGetMulti = false;
				// Marked as fetched even when the query returned no rows, so an empty collection
				// is not queried again on every access.
				_alreadyFetchedInflatie = true;
			}
			return _inflatie;
		}

		/// <summary> Sets the collection parameters for the collection for 'Inflatie'. These settings will be taken into account
		/// when the property Inflatie is requested or GetMultiInflatie is called.</summary>
		/// <param name="maxNumberOfItemsToReturn"> The maximum number of items to return. When set to 0, this parameter is ignored</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. When not specified (null), no sorting is applied.</param>
		public virtual void SetCollectionParametersInflatie(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_inflatie.SortClauses=sortClauses;
			_inflatie.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}


		/// <summary> Initializes the class with empty data, as if it is a new SettingFinancieelEntity.</summary>
		/// <param name="validatorToUse">In case of an inheritance scenario, the validator to use which should be the inheritocr validator. Leave to null to let this object create its own validator.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			// A constructed empty entity always counts as new, so saving it inserts rather than
			// updates.
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();

			OnInitialized();
		}

		/// <summary> Creates the Fields object for this type.</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Renneno.RnB.OrmRaming.EntityType.SettingFinancieelEntity);
		}


		/// <summary> Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">Desired level of isolation for the transaction to start.</param>
		/// <param name="name">Name for the transaction.</param>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}


		/// <summary> Creates a new TypeDefaultValue instance</summary>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new Renneno.RnB.OrmRaming.HelperClasses.TypeDefaultValue();
		}
		
		/// <summary> Creates a dictionary of all relations' parent entities, keyed by property name. </summary>
		/// <returns>A dictionary of all relations' parent entities, keyed by property name.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("KostenGroep", _kostenGroep);
			toReturn.Add("Inflatie", _inflatie);
			return toReturn;
		}


		/// <summary>Initializes the instance, fetch the requested data from the persistent storage using the settingFinancieelId as the PK for the fetch. If no entity is found no exception is raised.</summary>
		/// <param name="settingFinancieelId">PK value for SettingFinancieel which data should be fetched into this SettingFinancieel object</param>
		/// <param name="validator">The inheritancing validator for this entity, of any, otherwise, it's null and it will be created by the class.</param>
		/// <param name="prefetchPathToUse">The prefetchpath to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid settingFinancieelId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			// Unlike the empty initialization, members are set up before the fields here, so the
			// collections exist when a prefetch path fills them during the fetch.
			InitClassMembers();
			this.Fields = CreateFields();
			// execute fetch
			var wasSuccesful = Fetch(settingFinancieelId, prefetchPathToUse, null, null);
			// A PK that matches no row gives a new entity instead of an exception; callers must
			// check IsNew.
			this.IsNew = !wasSuccesful;
			
			OnInitialized();
		}


		/// <summary>Initializes the internal members</summary>
		private void InitClassMembers()
		{
			_inflatie = new Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection(new InflatieEntityFactory());
			_inflatie.SetContainingEntityInfo(this, "SettingFinancieel");
			_alwaysFetchInflatie = false;
			_alreadyFetchedInflatie = false;
			_kostenGroep = null;
			// By default a missing KostenGroep yields a new empty entity rather than null.
			_kostenGroepReturnsNewIfNotFound = true;
			_alwaysFetchKostenGroep = false;
			_alreadyFetchedKostenGroep = false;
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}


		/// <summary>Setups the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// These dictionaries are shared by all instances and filled once from the static
			// constructor; callers must not modify them.
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SettingFinancieelId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Rente", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("AanvangsjaarNcwcalc", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KostenGroepId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("JaarPrijspeil", fieldHashtable);
		}


		/// <summary>Removes the sync logic for member _kostenGroep</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncKostenGroep(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _kostenGroep, new PropertyChangedEventHandler( OnKostenGroepPropertyChanged ), "KostenGroep", SettingFinancieelEntity.Relations.KostenGroepEntityUsingKostenGroepId, true, signalRelatedEntity, "SettingFinancieel", resetFKFields, new int[] { (int)SettingFinancieelFieldIndex.KostenGroepId } );		
			// The field is cleared after the base call because that call needs the old reference
			// to unhook its handlers.
			_kostenGroep = null;
		}
		
		/// <summary> Sets the sync logic for member _kostenGroep</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityName</param>
		private void SetupSyncKostenGroep(IEntity relatedEntity)
		{
			// Re-assigning the current instance is skipped so event handlers are not attached
			// twice.
			if(_kostenGroep!=relatedEntity)
			{		
				// The old relation is detached first, signalling it and resetting the FK, before
				// the new entity is hooked up and its property change handler attached.
				DesetupSyncKostenGroep(true, true);
				_kostenGroep = (KostenGroepEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _kostenGroep, new PropertyChangedEventHandler( OnKostenGroepPropertyChanged ), "KostenGroep", SettingFinancieelEntity.Relations.KostenGroepEntityUsingKostenGroepId, true, ref _alreadyFetchedKostenGroep, new string[] {  } );
			}
		}
		
		/// <summary>Handles property changed events of related entity and forwards them to subscribers</summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event arguments</param>
		private void OnKostenGroepPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}



		/// <summary>Fetches the entity from the persistent storage. Fetch Code Pattern A, fetches the entity directly into the current object.</summary>
		/// <param name="settingFinancieelId">PK value for SettingFinancieel which data should be fetched into this SettingFinancieel object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch, pass null to not use the prefetch path</param>
		/// <param name="contextToUse">Context to use for fetch, if specified.</param>
		/// <param name="excludedIncludedFields">The optional exclude/includes fields when using a projection.</param>
		private bool Fetch(System.Guid settingFinancieelId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();

				// The PK is written forcibly so the fetch can key on it even when the field is
				// read-only or the entity is not new.
				this.Fields[(int)SettingFinancieelFieldIndex.SettingFinancieelId].ForcedCurrentValueWrite(settingFinancieelId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the field state, not by an exception: a missing row returns
				// false and leaves the entity otherwise untouched.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// Runs whether the fetch succeeded or threw, so OnFetch and OnFetchComplete always
				// pair up.
				OnFetchComplete();
			}
		}
		
		/// <summary>Inserts this entity into the persistent storage.</summary>
		/// <returns>true if the insert succeeded, false otherwise.</returns>
		protected override bool InsertEntity()
		{
			SettingFinancieelDAO dao = (SettingFinancieelDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}


		/// <summary> Add all internals for this entity in the context.</summary>
		protected override void AddInternalsToContext()
		{
			_inflatie.ActiveContext = base.ActiveContext;
			if(_kostenGroep!=null)
			{
				_kostenGroep.ActiveContext = base.ActiveContext;
			}
		}


		/// <summary>Updates this entity in the persistent storage, applying changes only.</summary>
		/// <returns>true if the update succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			SettingFinancieelDAO dao = (SettingFinancieelDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}


		/// <summary>Updates this entity in the persistent storage, applying changes only, using the filter specified.</summary>
		/// <param name="updateRestriction">Additional filter to use when updating.</param>
		/// <returns>true if the update succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			SettingFinancieelDAO dao = (SettingFinancieelDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}
		
		/// <summary> Creates the DAO instance for this type.</summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateSettingFinancieelDAO();
		}


		/// <summary> Creates a new instance of the EntityFactory related to this entity</summary>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new SettingFinancieelEntityFactory();
		}

		#region Class Property Declarations

		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static Renneno.RnB.OrmRaming.RelationClasses.SettingFinancieelRelations Relations
		{
			// A new relations object is built on every access; cache it in a local when using it
			// in a loop.
			get	{ return new Renneno.RnB.OrmRaming.RelationClasses.SettingFinancieelRelations(); }
		}

		/// <summary>Gets the hashtable with custom properties of this type. Is automatically up to date and is based on field and relation mapping done in the designtool. 
		/// This dictionary is used by the GetValue and SetValue methods. You can use this dictionary to obtain extra metadata about a field. 
		/// Always check if a value is present before using it, using ContainsKey(). The value is returned as a string. There will be no
		/// custom properties for this entity object if neither any field has any custom properties assigned nor is the entity in an inheritance hierarchy with
		/// an entity holding custom properties.</summary>
		/// <remarks>Do not modify this hashtable, it's shared</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Returns a prefetch path element which can be used to eagerly fetch the related entities hooked up to this entity in a 1:n relationship, directly or indirectly, recursively.</summary>
		public static IPrefetchPathElement PrefetchPathInflatie
		{
			get
			{
				// Index 0 is used because GetRelationsForField returns exactly one relation for
				// this name.
				return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection(),(IEntityRelation)GetRelationsForField("Inflatie")[0], (int)Renneno.RnB.OrmRaming.EntityType.SettingFinancieelEntity, (int)Renneno.RnB.OrmRaming.EntityType.InflatieEntity, 0, null, null, null, "Inflatie", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany);
			}
		}

		/// <summary>Returns a prefetch path element which can be used to eagerly fetch the related entities hooked up to this entity in a 1:1 relationship, directly or indirectly, recursively. The entities returned can be used as a filter for other queries, fetches.</summary>
		public static IPrefetchPathElement PrefetchPathKostenGroep
		{
			get
			{
				// Index 0 is used because GetRelationsForField returns exactly one relation for
				// this name.
				return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection(),(IEntityRelation)GetRelationsForField("KostenGroep")[0], (int)Renneno.RnB.OrmRaming.EntityType.SettingFinancieelEntity, (int)Renneno.RnB.OrmRaming.EntityType.KostenGroepEntity, 0, null, null, null, "KostenGroep", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne);
			}
		}


		/// <summary>Gets the LLBLGenProEntityName for the most derived entity which is this LLBLGenProEntityName or an entity which this entity inherits from.</summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "SettingFinancieelEntity";}
		}

		/// <summary>Gets the hashtable with custom properties of the type of the entity instance. Is automatically up to date and is based on field and relation mapping done in the designtool. This dictionary is used by the GetValue and SetValue methods.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return SettingFinancieelEntity.CustomProperties;}
		}

		/// <summary>Gets a dictionary with the per field property name array. Key is fieldname, value is hashtable with propertyname-value per fieldname as key-value pair.</summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets a dictionary with the per field property name array. Key is fieldname, value is hashtable with propertyname-value per fieldname as key-value pair.</summary>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return SettingFinancieelEntity.FieldsCustomProperties;}
		}

		/// <summary>Gets / sets the value of the SettingFinancieelId property.<br/><br/></summary>
		public virtual System.Guid SettingFinancieelId { get { return (System.Guid)GetValue((int)SettingFinancieelFieldIndex.SettingFinancieelId, true); } set { SetValue((int)SettingFinancieelFieldIndex.SettingFinancieelId, value, true); }	}
		/// <summary>Gets / sets the value of the Rente property.<br/><br/></summary>
		public virtual System.Single Rente { get { return (System.Single)GetValue((int)SettingFinancieelFieldIndex.Rente, true); } set { SetValue((int)SettingFinancieelFieldIndex.Rente, value, true); }	}
		/// <summary>Gets / sets the value of the AanvangsjaarNcwcalc property.<br/><br/></summary>
		public virtual System.Int32 AanvangsjaarNcwcalc { get { return (System.Int32)GetValue((int)SettingFinancieelFieldIndex.AanvangsjaarNcwcalc, true); } set { SetValue((int)SettingFinancieelFieldIndex.AanvangsjaarNcwcalc, value, true); }	}
		/// <summary>Gets / sets the value of the KostenGroepId property.<br/><br/></summary>
		public virtual System.Guid KostenGroepId { get { return (System.Guid)GetValue((int)SettingFinancieelFieldIndex.KostenGroepId, true); } set { SetValue((int)SettingFinancieelFieldIndex.KostenGroepId, value, true); }	}
		/// <summary>Gets / sets the value of the JaarPrijspeil property.<br/><br/></summary>
		public virtual System.Int32 JaarPrijspeil { get { return (System.Int32)GetValue((int)SettingFinancieelFieldIndex.JaarPrijspeil, true); } set { SetValue((int)SettingFinancieelFieldIndex.JaarPrijspeil, value, true); }	}

		/// <summary>Gets the related entities of type 'InflatieEntity' to which this entity has a one-to-many relation. It will eagerly fetch when not already available.</summary>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.InflatieCollection Inflatie { get { return GetMultiInflatie(false); } }
		/// <summary> Gets / sets if Inflatie should always be refetched from the persistent storage when GetMultiInflatie() is called</summary>
		[Browsable (false)]
		public bool AlwaysFetchInflatie { get { return _alwaysFetchInflatie; } set { _alwaysFetchInflatie = value; } }
		/// <summary> Gets / sets if Inflatie should be not be refetched from the persistent storage when GetMultiInflatie() is called after the first fetch when it's data is already in memory</summary>
		[Browsable(false)]
		public bool AlreadyFetchedInflatie
		{
			get { return _alreadyFetchedInflatie;}
			set
			{
				// Switching the flag from true to false empties the in-memory rows so the next
				// access reloads them instead of merging into stale data.
				if(_alreadyFetchedInflatie && !value && (_inflatie != null))
				{
					_inflatie.Clear();
				}
				_alreadyFetchedInflatie = value;
			}
		}



		/// <summary>Gets / sets the related entity of type 'KostenGroepEntity' using the member variable _kostenGroep</summary>
		/// <returns>Null if no entity was found using the fetch and the referenced entity wasn't available in memory already, an active entity otherwise</returns>
		[Browsable(false)]
		public virtual KostenGroepEntity KostenGroep
		{
			get { return GetSingleKostenGroep(false); }
			set
			{
				// During deserialization the relation is wired up directly, because the related
				// entity is not in a state to accept the SetRelatedEntity call-back.
				if(base.IsDeserializing)
				{
					SetupSyncKostenGroep(value);
				}
				else
				{
					if(value == null)
					{
						if(_kostenGroep != null)
						{
							// Clearing goes through the related entity, which calls back into
							// UnsetRelatedEntity here; this keeps both sides of the relation in
							// step.
							_kostenGroep.UnsetRelatedEntity(this, "SettingFinancieel");
						}
					}
					else
					{
						// Assigning the same instance again is a no-op; otherwise the related
						// entity calls back into SetRelatedEntity, which ends up in
						// SetupSyncKostenGroep.
						if(_kostenGroep!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "SettingFinancieel");
						}
					}
				}
			}
		}

		/// <summary> Gets a single instance of the related entity of type 'KostenGroepEntity' using the member variable _kostenGroep, but only if it's not already in memory.</summary>
		/// <returns>Null if no entity was found using the fetch and the referenced entity wasn't available in memory already, an active entity otherwise</returns>
		public KostenGroepEntity GetSingleKostenGroep()
		{
			return GetSingleKostenGroep(false);
		}

		/// <summary> Gets a single instance of the related entity of type 'KostenGroepEntity' using the member variable _kostenGroep, but only if it's not already in memory.</summary>
		/// <param name="forceFetch">Force fetch of the enitty from persistent storage if the data in memory isn't complete.</param>
		/// <returns>Null if no entity was found using the fetch and the referenced entity wasn't available in memory already, an active entity otherwise</returns>
		public virtual KostenGroepEntity GetSingleKostenGroep(bool forceFetch)
		{
			// Same gate as the Inflatie fetch: load only when not yet fetched, forced, or
			// always-fetch, and never during (de)serialization or design mode.
			if( ( !_alreadyFetchedKostenGroep || forceFetch || _alwaysFetchKostenGroep) && !base.IsSerializing && !base.IsDeserializing && !base.InDesignMode)
			{
				bool shouldProcessFetch = CheckIfLazyLoadingShouldOccur(SettingFinancieelEntity.Relations.KostenGroepEntityUsingKostenGroepId);
				bool fetchResult = false;
				// A fresh entity is created on every attempt; it becomes the related entity on
				// success, or when an empty placeholder is wanted, and is otherwise dropped.
				KostenGroepEntity newEntity = new KostenGroepEntity();
				if(base.ParticipatesInTransaction)
				{
					base.Transaction.Add(newEntity);
				}
				if(shouldProcessFetch)
				{
					// When lazy loading is refused, fetchResult stays false and no query is run.
					fetchResult = newEntity.FetchUsingPK(this.KostenGroepId);
				}
				if(fetchResult)
				{
					// With an active context the context's existing instance is taken, so one
					// KostenGroep row maps to one object in memory.
					if((base.ActiveContext!=null))
					{
						newEntity = (KostenGroepEntity)base.ActiveContext.Get(newEntity);
					}
					this.KostenGroep = newEntity;
				}
				else if(_kostenGroepReturnsNewIfNotFound)
				{
					// A new empty entity replaces the current one only after a real fetch attempt;
					// when lazy loading was skipped an existing related entity is kept and a
					// placeholder is set only when none is present.
					if(shouldProcessFetch || (!shouldProcessFetch && _kostenGroep==null))
					{
						this.KostenGroep = newEntity;
					}
				}
				else
				{
					this.KostenGroep = null;
				}
				// Only a successful fetch counts as fetched, so a placeholder or null result is
				// retried on the next access.
				_alreadyFetchedKostenGroep = fetchResult;
				// The unused entity is taken out of the transaction again so a failed lookup
				// leaves no stray participant behind.
				if(base.ParticipatesInTransaction && !fetchResult)
				{
					base.Transaction.Remove(newEntity);
				}
			}
			return _kostenGroep;
		}

		/// <summary> Gets / sets if KostenGroep should always be refetched from the persistent storage when GetSingle() is called</summary>
		[Browsable (false)]
		public bool AlwaysFetchKostenGroep { get { return _alwaysFetchKostenGroep; } set { _alwaysFetchKostenGroep = value; } }
		/// <summary> Gets / sets if KostenGroep should not be refetched from the persistent storage when GetSingle() is called after the first fetch when it's data is already in memory</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKostenGroep
		{
			get { return _alreadyFetchedKostenGroep;}
			set
			{
				// Resetting the flag also drops the related entity, so the next access fetches it
				// again by KostenGroepId.
				if(_alreadyFetchedKostenGroep && !value)
				{
					this.KostenGroep = null;
				}
				_alreadyFetchedKostenGroep = value;
			}
		}
		/// <summary>Gets / sets if KostenGroep returns a new, empty entity instead of null when the related entity can't be found.</summary>
		[Browsable (false)]
		public bool KostenGroepReturnsNewIfNotFound { get { return _kostenGroepReturnsNewIfNotFound; } set { _kostenGroepReturnsNewIfNotFound = value; } }



		/// <summary>Returns true if the current object is a subtype in an inheritance structure, otherwise false. Used by the constructors.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get {  return false;}
		}

		/// <summary>Returns the InheritanceHierarchyType value of the inheritance structure this object is the root of. If the type is not an inheritance root or in an inheritance hierarchy, it will return InheritanceHierarchyType.None.</summary>
		[Browsable(false), XmlIgnore]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get {  return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}


		/// <summary>Returns the value of the Entity Type value of which this entity is an instance, or a subtype of. This is used when a new object is created and its inheritance type has to be determined. For example a VehicleEntity having the EntityType enum value of VehicleEntity. The value is an integer because some projects use their own custom embedded entity type enum.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get {  return (int)Renneno.RnB.OrmRaming.EntityType.SettingFinancieelEntity;}
		}
		#endregion

		#region Custom Code
		
		/// <summary>Raised when the entity has been deleted.</summary>
		public event EventHandler DeleteSucceeded;
		/// <summary>Overrides the OnAuditDeleteOfEntity method to raise the DeleteSucceeded event as well.</summary>
		public override void OnAuditDeleteOfEntity()
		{
			// Subscribers are notified before the base audit step runs.
			if(this.DeleteSucceeded != null)
			{
				this.DeleteSucceeded(this, null);
			}
			base.OnAuditDeleteOfEntity();
		}

		/// <summary>Raised when the entity has been fetched.</summary>
		public event EventHandler FetchCompleted;
		/// <summary>Overrides the OnAuditLoadOfEntity method to raise the FetchCompleted event as well.</summary>
		public override void OnAuditLoadOfEntity()
		{
			// Subscribers are notified before the base audit step runs.
			if(this.FetchCompleted != null)
			{
				this.FetchCompleted(this, null);
			}
			base.OnAuditLoadOfEntity();
		}

		/// <summary>
		/// Sortable name for UI.
		/// </summary>
		public string UserFriendlyTypeName
		{
			get { return Common.MUI.InstellingenFinancieel; }
		}

		/// <summary>
		/// Sortable Naam.
		/// </summary>
		public string Naam
		{
			get { return Common.MUI.InstellingenFinancieel; }
			// The display name is fixed by the entity type, so assignment is rejected with
			// NotSupportedException.
			set { throw new NotSupportedException(); }
		}

		/// <summary>Returns a <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.</summary>
		/// <returns>A <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.</returns>
		public override string ToString()
		{
			// Reading KostenGroep can trigger a lazy fetch; with returns-new-if-not-found turned
			// off it can be null.
			return string.Format("{0} '{1}'", Common.MUI.InstellingenFinancieel, KostenGroep.Naam);
		}

		/// <summary>
		/// Clones the current object (DEEP CLONE).
		/// </summary>
		/// <returns>The clone.</returns>
		public SettingFinancieelEntity GetClone()
		{
			// this is a deep clone!
			SettingFinancieelEntity clone = new SettingFinancieelEntity();
			// The fields are copied and marked dirty so every value is written when the clone is
			// saved as a new row.
			clone.Fields = (IEntityFields)Fields.CloneAsDirty();
			clone.IsNew = true;
			// A new key keeps the clone from colliding with the source row on insert; it must be
			// set before the child rows copy it.
			clone.SettingFinancieelId = Guid.NewGuid();
			this.DoExtraCloningWork(clone);

			// Reading Inflatie here may trigger a lazy fetch of the source rows, so all of them
			// are cloned, not only those already in memory.
			for(int i = 0; i < this.Inflatie.Count; i++)
			{
				InflatieEntity inflatie = this.Inflatie[i].GetClone();
				// Each cloned row is pointed at the clone's new key so it is not saved under the
				// source.
				inflatie.SettingFinancieelId = clone.SettingFinancieelId;
				clone.Inflatie.Add(inflatie);
			}

		    return clone;
		}

		/// <summary>
		/// Markeer de hele boom als IsNew (in de context van de Get/Clone methode op de root entity).
		/// </summary>
		public void MarkeerTreeAsNew()
		{
			Fields.IsDirty = true;
			IsDirty = true;
			IsNew = true;

			// Every field is flagged changed so an insert writes all columns, including those
			// equal to their defaults.
			for(int i = 0; i < Fields.Count; i++)
			{
				Fields[i].IsChanged = true;
			}

			// The mark is pushed down to every Inflatie row, which again may trigger a lazy fetch
			// of them first.
			for(int i = 0; i < Inflatie.Count; i++)
			{
				Inflatie[i].MarkeerTreeAsNew();
			}

			this.DoExtraMarkeerTreeAsNew();
		}

		/// <summary>
		/// Effectieve rente.
		/// </summary>
		/// <param name="inflatie">The inflation to subtract.</param>
		/// <returns>The interest minus the inflation.</returns>
		public float RenteEffectief(float inflatie)
		{
			// Subtracts inflation linearly rather than dividing growth factors, so both values
			// must share one unit (both percentages or both fractions). Example: Rente 4 with
			// inflatie 1.5 gives 2.5; no rounding or clamping is applied, so inflation above the
			// rate yields a negative result.
			return this.Rente - inflatie;
		}

		/// <summary>
		/// Gets project reference through this object.
		/// </summary>
		public KostenGroepEntity GetProject()
		{
			// Resolves through the related KostenGroep, which may be fetched lazily on this call.
			return KostenGroep.GetProject();
		}
		#endregion

		#region Implementation of IKostengroepChild

		/// <summary>
		/// Multilingual extender for this entity.
		/// </summary>
		public Datataal.MultilingualExtender MultilingualExtender { get { return m_multilingualExtender ?? (m_multilingualExtender = new Datataal.MultilingualExtender(this)); } }
		#endregion

		#region Implementation of ICurrentTaal
		/// <summary>
		/// The effective taal to display important information in.
		/// </summary>
		public Renneno.RnB.Common.enmTaalIso CurrentTaal
		{
			// The language comes from the project reached through KostenGroep, so this entity
			// carries no language of its own.
			get { return GetProject().CurrentTaal; }
		}
		#endregion

		/// <summary>Member names (for strings and databinding).</summary>
		public static class MemberNames
		{
			/// <summary>KostenGroep</summary>
			public static readonly string KostenGroep = "KostenGroep";

			/// <summary>Inflatie</summary>
			public static readonly string Inflatie = "Inflatie";
		}
	}
}
