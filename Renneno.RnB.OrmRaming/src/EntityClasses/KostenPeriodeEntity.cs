using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.OrmRaming.Interfaces;
using Renneno.RnB.OrmRaming.HelperClasses;

namespace Renneno.RnB.OrmRaming.EntityClasses
{
	/// <summary>Entity class which represents the entity 'KostenPeriode'.<br/><br/></summary>
	[Serializable]
	public class KostenPeriodeEntity : CommonEntityBase, ISerializable, IEntityExtra, ISaved, INCWResult, ISortNr, IMultilingualEntity, ICurrentTaal, IProjectGetter, INaam
	{
		private KostenPostEntity _kostenPost;
		private bool	_alwaysFetchKostenPost, _alreadyFetchedKostenPost, _kostenPostReturnsNewIfNotFound;

		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
		private System.Guid? m_ncwRunId;

		private CollectionClasses.KostenPostCollection m_referencedKostenpostenOrdere;
		private Common.CashflowIncidentcollectie m_cashflowIncidenten;
		private OrmRaming.Datataal.MultilingualExtender m_multilingualExtender;

		/// <summary>Member names place holder class which provides a mapping from usable .NET member names to member names of the entity. Use always the .MemberName property to refer to the correct member name. The string name represents the proper member name.</summary>
		public static class MemberNames
		{
			/// <summary>Member name KostenPost</summary>
			public static readonly string KostenPost = "KostenPost";
		}


		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static KostenPeriodeEntity()
		{
			// The custom property tables are static and filled once per type, before any instance
			// exists.
			SetupCustomPropertyHashtables();
		}

		/// <summary>Default constructor.</summary>
		public KostenPeriodeEntity()
			: base()
		{
			InitClassEmpty(null);
		}

		/// <summary> CTor</summary>
		/// <param name="kostenPeriodeId">PK value for KostenPeriode which data should be fetched into this KostenPeriode object</param>
		public KostenPeriodeEntity(System.Guid kostenPeriodeId)
		{
			InitClassFetch(kostenPeriodeId, null, null);
		}

		/// <summary> CTor</summary>
		/// <param name="kostenPeriodeId">PK value for KostenPeriode which data should be fetched into this KostenPeriode object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch, which will be used to eagerly fetch the related entity(ies).</param>
		public KostenPeriodeEntity(System.Guid kostenPeriodeId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(kostenPeriodeId, null, prefetchPathToUse);
		}

		/// <summary> CTor</summary>
		/// <param name="kostenPeriodeId">PK value for KostenPeriode which data should be fetched into this KostenPeriode object</param>
		/// <param name="validator">The custom validator object for this KostenPeriodeEntity</param>
		public KostenPeriodeEntity(System.Guid kostenPeriodeId, IValidator validator)
		{
			InitClassFetch(kostenPeriodeId, validator, null);
		}


		/// <summary> Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected KostenPeriodeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// After deserialization, the AfterSave handler on the related post is hooked up again,
			// because event subscriptions are not carried through serialization.
			_kostenPost = (KostenPostEntity)info.GetValue("_kostenPost", typeof(KostenPostEntity));
			if(_kostenPost!=null)
			{
				_kostenPost.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_kostenPostReturnsNewIfNotFound = info.GetBoolean("_kostenPostReturnsNewIfNotFound");
			_alwaysFetchKostenPost = info.GetBoolean("_alwaysFetchKostenPost");
			_alreadyFetchedKostenPost = info.GetBoolean("_alreadyFetchedKostenPost");


			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			base.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructorPostBaseFixups
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Performs the desync setup required for the fields in this entity which are mapped on a field in a related entity, when that field is changed. This means the referenced entity by objectalias will be modified. For example, if fieldindex X is mapped on KostenPostEntity.FieldA, and fieldindex Y is mapped on KostenPostEntity.FieldB, and X and Y are in the same entity, if X is changed, Y has to be changed as well.</summary>
		/// <remarks>Especially useful for entities which are persisted using stored procedures.</remarks>
		/// <param name="fieldIndex"></param> 
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((KostenPeriodeFieldIndex)fieldIndex)
			{
				case KostenPeriodeFieldIndex.KostenPostId:
					// When the foreign key changes, the cached post no longer matches it. It is
					// dropped and marked unfetched so that the next access loads the post for the
					// new id.
					DesetupSyncKostenPost(true, false);
					_alreadyFetchedKostenPost = false;
					break;
				// FaseId has no related entity in this class, so a change needs no desync.
				case KostenPeriodeFieldIndex.FaseId:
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


		/// <summary>
		/// PostReadXmlFixups is called when after the Entity has been de-serialized from an xml file.
		/// </summary>
		protected override void PostReadXmlFixups()
		{
			// After an XML read, a post that was included counts as fetched, which avoids a lazy
			// refetch that would overwrite it.
			_alreadyFetchedKostenPost = (_kostenPost != null);

		}

		/// <summary>Returns a new IEntityRelation object, between KostenPeriodeEntity and KostenPostEntity over the m:1 relation they have, using the relation between them specified by the passed in field name</summary>
		/// <returns>A new IEntityRelation instance</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Returns a new IEntityRelation object, between KostenPeriodeEntity and KostenPostEntity over the m:1 relation they have, using the relation between them specified by the passed in field name</summary>
		/// <returns>A new IEntityRelation instance</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection relations = new RelationCollection();
			switch(fieldName)
			{
				case "KostenPost":
					relations.Add(Relations.KostenPostEntityUsingKostenPostId);
					break;
				default:
					break;
			}
			return relations;
		}

		/// <summary>Private function which will may the entity implementing ISerializable</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// An entity marked for deletion is serialized without its related post, so the post is
			// not carried along in the graph.
			info.AddValue("_kostenPost", (!this.MarkedForDeletion?_kostenPost:null));
			info.AddValue("_kostenPostReturnsNewIfNotFound", _kostenPostReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchKostenPost",  _alwaysFetchKostenPost);
			info.AddValue("_alreadyFetchedKostenPost",  _alreadyFetchedKostenPost);

			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
			base.GetObjectData(info, context);	// Entity class is responsible for setting the fields so call base class as last, some thing for the typed view entity, RelationCollection preservation.
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName"></param>
		/// <param name="entity"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
			switch(propertyName)
			{
				case "KostenPost":
					// The flag is set before assigning so that the getter does not start a lazy
					// fetch during graph setup.
					_alreadyFetchedKostenPost = true;
					this.KostenPost = (KostenPostEntity)entity;
					break;
				default:
					break;
			}
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="relatedEntity"></param>
		/// <param name="fieldName"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "KostenPost":
					SetupSyncKostenPost(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property by the name specified. If it's a collection, it will remove the entity specified from that collection</summary>
		/// <param name="relatedEntity"></param>
		/// <param name="fieldName"></param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone related entity.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "KostenPost":
					DesetupSyncKostenPost(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary> Gets a List of all entity references stored in field mapped references of this entity. </summary>
		/// <returns>List with IEntity references</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		
		/// <summary> Gets a List of all entity references which reference this entity. The entities are stored in related
		/// entity collections and this method returns a list of all these collections which have one or more
		/// entity references.</summary>
		/// <returns>List with IEntityCollection references</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			if(_kostenPost!=null)
			{
				toReturn.Add(_kostenPost);
			}
			return toReturn;
		}

		/// <summary>Gets a list of all entity collections stored as member variables in this entity. This method is used for recursive graph copying</summary>
		/// <returns>List with member entity collections</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenPeriodeId">PK value for KostenPeriode which data should be fetched into this KostenPeriode object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenPeriodeId)
		{
			return FetchUsingPK(kostenPeriodeId, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenPeriodeId">PK value for KostenPeriode which data should be fetched into this KostenPeriode object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenPeriodeId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(kostenPeriodeId, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenPeriodeId">PK value for KostenPeriode which data should be fetched into this KostenPeriode object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenPeriodeId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(kostenPeriodeId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenPeriodeId">PK value for KostenPeriode which data should be fetched into this KostenPeriode object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch. Can be null or empty</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenPeriodeId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(kostenPeriodeId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.KostenPeriodeId, null, null, null);
		}


		/// <summary>Returns true if the original value for the field with fieldIndex passed in read from the persistent storage was NULL.</summary>
		/// <param name="fieldIndex">Index of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with fieldIndex was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(KostenPeriodeFieldIndex fieldIndex)
		{
			return Fields[(int)fieldIndex].IsNull;
		}

		/// <summary>Returns true if the current value for the field with fieldIndex is NULL</summary>
		/// <param name="fieldIndex">Index of the field to test if that field is NULL</param>
		/// <returns>true if the field with fieldIndex is NULL, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(KostenPeriodeFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int) fieldIndex);
		}

		/// <summary>Returns the IEntityRelation objects for all relations of this entity with a related entity. It also returns DynamicRelationEntityCollections and RelatedEntity (1:1) relation objects. This method is used by the DataAccessAdapter to be able to persist entity graphs.</summary>
		/// <returns>Complete set of all relations couples for this entity</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new KostenPeriodeRelations().GetAllRelations();
		}

		/// <summary>Gets the KostenPostEntity object for this entity using the relation KostenPeriodeEntity.KostenPostId - KostenPostEntity.KostenPostId. If GetSingleKostenPost() is null, then depending on the related KostenPostEntity.IsNew property the object will be newly created or an empty collection is assigned.</summary>
		/// <returns>Related entity, or null or empty entity depending on the state of the graph</returns>
		public KostenPostEntity GetSingleKostenPost() {  return GetSingleKostenPost(false); }

		/// <summary>Gets the KostenPostEntity object for this entity using the relation KostenPeriodeEntity.KostenPostId - KostenPostEntity.KostenPostId. If GetSingleKostenPost() is null, then depending on the value of forceFetch and the property KostenPostReturnsNewIfNotFound, the object will be fetched from the persistent storage or will be a new empty object or will be null.</summary>
		/// <returns>Related entity, or null or empty entity depending on the state of the graph and parameters</returns>
		public virtual KostenPostEntity GetSingleKostenPost(bool forceFetch)
		{
			// A fetch happens when the post has not been loaded yet, when the caller forces it, or
			// when AlwaysFetch is set. Otherwise the cached _kostenPost is returned as it is.
			if(!_alreadyFetchedKostenPost || forceFetch || _alwaysFetchKostenPost)
			{
				// only fetch if we're not deserializing, not in designmode and not in entity ctor (MyEntity(pk)) or entity is new
				if(!this.IsSerializing && !this.IsDeserializing && !this.InDesignMode)
				{
					var useLazyLoading = CheckIfLazyLoadingShouldOccur(Relations.KostenPostEntityUsingKostenPostId);
					KostenPostEntity newEntity = new KostenPostEntity();
					// The probe entity joins this entity's transaction so that its fetch sees
					// uncommitted data. It is removed again below when nothing was found.
					if(ParticipatesInTransaction)
					{
						Transaction.Add(newEntity);
					}
					bool fetchResult = false;
					if(useLazyLoading)
					{
						fetchResult = newEntity.FetchUsingPK(this.KostenPostId);
					}
					if(fetchResult)
					{
						// entity found in persistent storage, pass it to active context if set
						if(base.ActiveContext!=null)
						{
							// A found entity is swapped for the instance already tracked by the
							// active context, so that only one object represents the post.
							newEntity = (KostenPostEntity)base.ActiveContext.Get(newEntity);
						}
						KostenPost = newEntity;
					}
					else if(_kostenPostReturnsNewIfNotFound)
					{
						// entity not found, but return an empty entity is requested, if not set already.
						if(useLazyLoading || (!useLazyLoading && this._kostenPost == null))
						{
							KostenPost = newEntity;
						}
					}
					else
					{
						// entity not found, return null
						KostenPost = null;
					}
					// This stays false after a failed fetch, so the next call tries again, even
					// when an empty entity was assigned.
					_alreadyFetchedKostenPost = fetchResult;
					if(ParticipatesInTransaction && !fetchResult)
					{
						Transaction.Remove(newEntity);
					}
				}
			}
			return _kostenPost;
		}



		/// <summary> Creates the DAO instance responsible for actions on the database.</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateKostenPeriodeDAO();
		}

		/// <summary> Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The requested name for the transaction.</param>
		/// <returns></returns>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)	
		{														
			return new Transaction(levelOfIsolation, name);	
		}


		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalMethods 
		// __LLBLGENPRO_USER_CODE_REGION_END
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
		
		/// <summary>Initializes the class for entity retrieval from the persistent storage using a specific stored procedure.</summary>
		/// <param name="kostenPeriodeId">PK value for KostenPeriode which data should be fetched into this KostenPeriode object</param>
		/// <param name="validator">The validator object for this KostenPeriodeEntity</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch, which will be used to eagerly fetch the related entity(ies).</param>
		protected virtual void InitClassFetch(System.Guid kostenPeriodeId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;

			InitClassMembers();





			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(kostenPeriodeId, prefetchPathToUse, null, null);
			// A fetch that finds no row leaves the entity new, so a later save inserts it with the
			// id that was passed in.
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			_kostenPost = null;
			// By default a missing post yields an empty KostenPostEntity instead of null. The
			// included code reads KostenPost without null checks.
			_kostenPostReturnsNewIfNotFound = true;
			_alwaysFetchKostenPost = false;
			_alreadyFetchedKostenPost = false;
	
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>static class which is used for custom properties for this entity type</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KostenPeriodeId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KostenPostId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FaseId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("StartjaarType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Startjaar", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EindJaarType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Eindjaar", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FreqType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("FreqValue", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragEuro", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("BedragAantal", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("NcwcalcResult", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("AggregatieFormule", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Saved", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KentalId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KentalInfo", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KentalApplied", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("NcwcalcResultType", fieldHashtable);
		}



		/// <summary>Removes the sync logic for member _kostenPost</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncKostenPost(bool signalRelatedEntity, bool resetFKFields)
		{
			this.PerformDesetupSyncRelatedEntity( _kostenPost, new PropertyChangedEventHandler( OnKostenPostPropertyChanged ), "KostenPost", Relations.KostenPostEntityUsingKostenPostId, true, signalRelatedEntity, "KostenPeriode", resetFKFields, new int[] { (int)KostenPeriodeFieldIndex.KostenPostId } );
			_kostenPost = null;
		}
		
		/// <summary>setups the sync logic for member _kostenPost</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncKostenPost(IEntity relatedEntity)
		{
			// Reassigning the same instance is a no-op. A different one first detaches the old
			// post, including its foreign key fields, and then subscribes to the new one.
			if(_kostenPost!=relatedEntity)
			{		
				DesetupSyncKostenPost(true, true);
				_kostenPost = (KostenPostEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _kostenPost, new PropertyChangedEventHandler( OnKostenPostPropertyChanged ), "KostenPost", Relations.KostenPostEntityUsingKostenPostId, true, ref _alreadyFetchedKostenPost, new string[] {  } );
			}
		}

		/// <summary>Event handler which will be called when a property on KostenPost changed</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void OnKostenPostPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				default:
					break;
			}
		}


		/// <summary> Fetches the entity data from the persistent storage.</summary>
		/// <param name="kostenPeriodeId">PK value for KostenPeriode which data should be fetched into this KostenPeriode object</param>
		///<param name="prefetchPathToUse">Prefetch path to use for this fetch, which will be used to eagerly fetch the related entity(ies).</param>
		/// <param name="contextToUse">Context object to be used. In a DataAccessAdapter scenario, the passed in Context object should always be the ActiveContext as this is being used for a new entity. </param>
		/// <param name="excludedIncludedFields">The list of fields to omit from the projection, and the list of FetchExpressions to set. Can be empty or null</param>
		/// <returns>true if the fetch succeeded, false otherwise</returns>
		private bool Fetch(System.Guid kostenPeriodeId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();

				IDao dao = this.CreateDAOInstance();

				// The primary key is written into the field before the fetch, because the DAO
				// reads the key from the entity's own fields.
				this.Fields[(int)KostenPeriodeFieldIndex.KostenPeriodeId].ForcedCurrentValueWrite(kostenPeriodeId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the field state and not by an exception: an id that does
				// not exist leaves the state unfetched and the call returns false.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs in finally, so it is also called when the fetch throws.
				OnFetchComplete();
			}
		}




		/// <summary> Saves the entity to the persistent storage. This is an overridden method to be able to check if the Entity should be saved. </summary>
		/// <returns>True if save succeeds, otherwise false</returns>
		protected override bool InsertEntity()
		{
			KostenPeriodeDAO dao = (KostenPeriodeDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
		
		/// <summary> Adds the internal objects to the context which have a FK to this object. 
		/// They have to get an ID from this object so they have to be processed first in the
		/// save cycle</summary>
		protected override void AddInternalsToContext()
		{
			if(_kostenPost != null)
			{
				_kostenPost.ActiveContext = this.ActiveContext;
			}
		}
		
		/// <summary> Saves the entity to the persistent storage. This is an overridden method to be able to check if the Entity should be saved.</summary>
		/// <returns>True if save succeeds, otherwise false</returns>
		protected override bool UpdateEntity()
		{
			KostenPeriodeDAO dao = (KostenPeriodeDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}
		
		/// <summary>Updates the entity to the persistent storage using the specified update restriction.</summary>
		/// <param name="updateRestriction">The update restriction to use for the actual update</param>
		/// <returns>True if update succeeds, otherwise false</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			KostenPeriodeDAO dao = (KostenPeriodeDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Creates the IEntityFields object for this entity.</summary>
		/// <returns>Newly created IEntityField object.</returns>
		protected virtual IEntityFields CreateFields() 
		{	
			return EntityFieldsFactory.CreateEntityFieldsObject(Renneno.RnB.OrmRaming.EntityType.KostenPeriodeEntity);
		}
		/// <summary> Creates a new instance of the EntityFactory related to this entity.</summary>
		/// <returns>EntityFactory with the actual factory to use for the IEntity this Entity is related with.</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new KostenPeriodeEntityFactory();
		}

		/// <summary> Creates a new ITypeDefaultValue instance</summary>
		/// <returns>An instance of a type which implements ITypeDefaultValue interface </returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
		/// <summary>Gets the field information for the fields related to Entity Properties. It's ultimately used to get the customproperties</summary>
		/// <returns>A dictionary of EntityProperty bound field index and field value - for all fields which are a member of Entity Properties.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("KostenPost", _kostenPost);
			return toReturn;
		}











		/// <summary>Gets the RelationCollection object with all relations collections for this entity. There will also be returned relationcollections which target a variation of this entity.</summary>
		public static RelationClasses.KostenPeriodeRelations Relations
		{
			get	{ return new KostenPeriodeRelations(); }
		}

		/// <summary>Returns the custom properties as set in the GUI for this entity.</summary>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}


		/// <summary>Gets the prefetch path to the dynamically related entity KostenPost</summary>
		public static IPrefetchPathElement PrefetchPathKostenPost
		{
			get
			{
				return new PrefetchPathElement(new CollectionClasses.KostenPostCollection(), (IEntityRelation)GetRelationsForField("KostenPost")[0], (int)Renneno.RnB.OrmRaming.EntityType.KostenPeriodeEntity, (int)Renneno.RnB.OrmRaming.EntityType.KostenPostEntity, 0, null, null, null, "KostenPost", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne);
			}
		}



		/// <summary>Gets the name of this entity.</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return "KostenPeriodeEntity"; }
		}
	
		/// <summary>Gets the custom properties for this entity type</summary>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]	
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get{ return CustomProperties; }
		}

		/// <summary>Returns the custom properties defined in the code generator for this entity. This method will return the custom properties for all fields. </summary>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}

		/// <summary>Gets the custom properties for the fields of this entity type.</summary>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get{ return FieldsCustomProperties; }
		}

		/// <summary>The KostenPeriodeId property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."KostenPeriodeId"<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, true, false</remarks>
		public virtual System.Guid KostenPeriodeId
		{
			get { return (System.Guid)GetValue((int)KostenPeriodeFieldIndex.KostenPeriodeId, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.KostenPeriodeId, value, true); }
		}

		/// <summary>The KostenPostId property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."KostenPostId"<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Guid KostenPostId
		{
			get { return (System.Guid)GetValue((int)KostenPeriodeFieldIndex.KostenPostId, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.KostenPostId, value, true); }
		}

		/// <summary>The FaseId property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."FaseId"<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Guid> FaseId
		{
			get { return (Nullable<System.Guid>)GetValue((int)KostenPeriodeFieldIndex.FaseId, false); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.FaseId, value, true); }
		}

		/// <summary>The StartjaarType property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."StartjaarType"<br/>Table field type characteristics (type, precision, scale, length): TinyInt, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 StartjaarType
		{
			get { return (System.Int32)GetValue((int)KostenPeriodeFieldIndex.StartjaarType, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.StartjaarType, value, true); }
		}

		/// <summary>The Startjaar property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."Startjaar"<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> Startjaar
		{
			get { return (Nullable<System.Int32>)GetValue((int)KostenPeriodeFieldIndex.Startjaar, false); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.Startjaar, value, true); }
		}

		/// <summary>The EindJaarType property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."EindJaarType"<br/>Table field type characteristics (type, precision, scale, length): TinyInt, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 EindJaarType
		{
			get { return (System.Int32)GetValue((int)KostenPeriodeFieldIndex.EindJaarType, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.EindJaarType, value, true); }
		}

		/// <summary>The Eindjaar property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."Eindjaar"<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> Eindjaar
		{
			get { return (Nullable<System.Int32>)GetValue((int)KostenPeriodeFieldIndex.Eindjaar, false); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.Eindjaar, value, true); }
		}

		/// <summary>The FreqType property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."FreqType"<br/>Table field type characteristics (type, precision, scale, length): TinyInt, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 FreqType
		{
			get { return (System.Int32)GetValue((int)KostenPeriodeFieldIndex.FreqType, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.FreqType, value, true); }
		}

		/// <summary>The FreqValue property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."FreqValue"<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Int32> FreqValue
		{
			get { return (Nullable<System.Int32>)GetValue((int)KostenPeriodeFieldIndex.FreqValue, false); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.FreqValue, value, true); }
		}

		/// <summary>The BedragType property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."BedragType"<br/>Table field type characteristics (type, precision, scale, length): TinyInt, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 BedragType
		{
			get { return (System.Int32)GetValue((int)KostenPeriodeFieldIndex.BedragType, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.BedragType, value, true); }
		}

		/// <summary>The BedragEuro property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."BedragEuro"<br/>Table field type characteristics (type, precision, scale, length): SmallMoney, 10, 4, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<decimal> BedragEuro
		{
			get { return (Nullable<decimal>)GetValue((int)KostenPeriodeFieldIndex.BedragEuro, false); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.BedragEuro, value, true); }
		}

		/// <summary>The BedragAantal property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."BedragAantal"<br/>Table field type characteristics (type, precision, scale, length): Real, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Single> BedragAantal
		{
			get { return (Nullable<System.Single>)GetValue((int)KostenPeriodeFieldIndex.BedragAantal, false); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.BedragAantal, value, true); }
		}

		/// <summary>The NcwcalcResult property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."NcwcalcResult"<br/>Table field type characteristics (type, precision, scale, length): Money, 19, 4, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual decimal NcwcalcResult
		{
			get { return (decimal)GetValue((int)KostenPeriodeFieldIndex.NcwcalcResult, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.NcwcalcResult, value, true); }
		}

		/// <summary>The AggregatieFormule property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."AggregatieFormule"<br/>Table field type characteristics (type, precision, scale, length): VarChar, 0, 0, 500<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String AggregatieFormule
		{
			get { return (System.String)GetValue((int)KostenPeriodeFieldIndex.AggregatieFormule, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.AggregatieFormule, value, true); }
		}

		/// <summary>The Saved property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."Saved"<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.DateTime Saved
		{
			get { return (System.DateTime)GetValue((int)KostenPeriodeFieldIndex.Saved, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.Saved, value, true); }
		}

		/// <summary>The KentalId property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."KentalId"<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.Guid> KentalId
		{
			get { return (Nullable<System.Guid>)GetValue((int)KostenPeriodeFieldIndex.KentalId, false); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.KentalId, value, true); }
		}

		/// <summary>The KentalInfo property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."KentalInfo"<br/>Table field type characteristics (type, precision, scale, length): VarChar, 0, 0, 100<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.String KentalInfo
		{
			get { return (System.String)GetValue((int)KostenPeriodeFieldIndex.KentalInfo, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.KentalInfo, value, true); }
		}

		/// <summary>The KentalApplied property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."KentalApplied"<br/>Table field type characteristics (type, precision, scale, length): DateTime, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): true, false, false</remarks>
		public virtual Nullable<System.DateTime> KentalApplied
		{
			get { return (Nullable<System.DateTime>)GetValue((int)KostenPeriodeFieldIndex.KentalApplied, false); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.KentalApplied, value, true); }
		}

		/// <summary>The NcwcalcResultType property of the Entity KostenPeriode<br/><br/></summary>
		/// <remarks>Mapped on  table field: "KostenPeriode"."NcwcalcResultType"<br/>Table field type characteristics (type, precision, scale, length): TinyInt, 0, 0, 0<br/>Table field behavior characteristics (is nullable, is PK, is identity): false, false, false</remarks>
		public virtual System.Int32 NcwcalcResultType
		{
			get { return (System.Int32)GetValue((int)KostenPeriodeFieldIndex.NcwcalcResultType, true); }
			set	{ SetValue((int)KostenPeriodeFieldIndex.NcwcalcResultType, value, true); }
		}

		/// <summary>Gets / sets related entity of type 'KostenPostEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned..<br/><br/>n:1, required</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual KostenPostEntity KostenPost
		{
			get { return GetSingleKostenPost(); }
			set
			{
				// During deserialization, sync is set up directly, because the related entity may
				// not be fully restored and must not be called back.
				if(this.IsDeserializing)
				{
					SetupSyncKostenPost(value);
				}
				else
				{
					if(value==null)
					{
						if(_kostenPost != null)
						{
							// Setting null asks the current post to drop this period, so that both
							// sides of the relation are updated together.
							_kostenPost.UnsetRelatedEntity(this, "KostenPeriode");
						}
					}
					else
					{
						if(_kostenPost!=value)
						{
							// A new post is linked through the post itself, so that the relation
							// and KostenPostId are set from its side.
							value.SetRelatedEntity(this, "KostenPeriode");
						}
					}
				}
			}
		}
		/// <summary>Gets / sets the lazy loading flag for the property KostenPost. true if lazy loading is enabled, false if not. If this property is set to true, the entity is always refetched from the persistent storage, unless the entity is new. When this property is set to true and GetSingleKostenPost() is already called, the entity will be refetched.<br/><br/>n:1, required</summary>
		[Browsable(false)]
		public bool AlwaysFetchKostenPost
		{
			get { return _alwaysFetchKostenPost; }
			set { _alwaysFetchKostenPost = value; }
		}

		/// <summary>Gets/set if the property KostenPost was already fetched, a successive call to GetSingleKostenPost will NOT result in a new fetch to be executed, even if AlwaysFetchKostenPost is true. This is useful to set to false to enfore a refetch when GetSingleKostenPost is called. When this property is set to false by the user, the related entity is discarded and will thus not be persisted, when the entity is saved.<br/><br/></summary>
		[Browsable(false)]
		public bool AlreadyFetchedKostenPost
		{
			get { return _alreadyFetchedKostenPost; }
			set 
			{
				// Setting the flag from true to false also discards the current post, so that the
				// next get fetches it again and an unsaved post is not persisted with this entity.
				if(_alreadyFetchedKostenPost && !value)
				{
					this.KostenPost = null;
				}
				_alreadyFetchedKostenPost = value; 
			}
		}

		/// <summary>Gets / sets flag which determines if a call to GetSingleKostenPost() should return a new instance of a KostenPostEntity (empty entity) if no related entity was found in the database using the relation described by the propertyname 'KostenPost'</summary>
		[Browsable(false)]
		public bool KostenPostReturnsNewIfNotFound
		{
			get { return _kostenPostReturnsNewIfNotFound; }
			set { _kostenPostReturnsNewIfNotFound = value; }	
		}


		/// <summary> Gets a value indicating whether this Entity is a subType of another Entity.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		[XmlIgnore]
		[Browsable(false)]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary> Gets the type of the actual entity instance. This method is necessary in case of instances which are in an inheritance hierarchy,
		/// because the actual type of the entity can be different than the current type of the instance. For example, Customer c is a PersonCustomer. 
		/// If the customer instance was fetched polymorphically, it can actually be a shop enterprise customer.</summary>
		[XmlIgnore]
		[Browsable(false)]

		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)Renneno.RnB.OrmRaming.EntityType.KostenPeriodeEntity;}
		}
		/// <summary> Occurs after the entity has successfully deleted the entity from the persistent storage.</summary>
		public event EventHandler DeleteSucceeded;


		/// <summary>Override which invokes the delete succeeded handler delegate after all audit deletion functionality is done</summary>
		public override void OnAuditDeleteOfEntity()
		{
			if(DeleteSucceeded != null)
			{
				DeleteSucceeded(this, null);
			}
		
			base.OnAuditDeleteOfEntity();
		}
		

		/// <summary> Occurs after the fetch operation completed</summary>
		public event EventHandler FetchCompleted;

	
		/// <summary>Override which invokes the fetch completed handler delegate after all audit logging is done. </summary>
		public override void OnAuditLoadOfEntity()
		{
			if(FetchCompleted != null)
			{
				FetchCompleted(this, null);
			}

			base.OnAuditLoadOfEntity();
		}
		
		

		#region Included code

		/// <summary>
		/// Jaar in de nazorgperiode waarin de eerste uitgave gedaan moet worden.
		/// </summary>
		/// <returns>jaar waarin de eerste uitgave gedaan moet worden</returns>
		public int NazorgjaarEersteUitgave()
		{
			// This overload reads the first calculation year from the cost item's financial
			// settings.
			return NazorgjaarEersteUitgave(KostenPost.GetSettingFinancieel().AanvangsjaarNcwcalc);
		}

		/// <summary>
		/// Alleen op te roepen als er een fase gekoppeld is
		/// </summary>
		public FaseEntity GetFase()
		{
			// FaseId must be set, because reading .Value on a null FaseId throws. The phase is
			// looked up only among the phases of this item's concrete phasing settings.
			var fase = GetSettingFaseringConcreet().Fase.GetById(FaseId.Value);
			if (fase == null)
			{
				// The phase is not among the phasing settings in use. Fetching it by its id tells
				// whether it is missing everywhere (a new, unfetched entity) or belongs to other
				// phasing settings, and the error message names the case that applies.
				FaseEntity spookFase = new FaseEntity(FaseId.Value);
				string onveranderlijkeInfo = string.Format(Common.MUI.KostenPeriodeEntity_SpookfaseErrorPar1, KostenPost.KostenGroep.GetFullName(), KostenPost.Naam, FaseId.ToString());
				onveranderlijkeInfo += ". ";
				if (spookFase == null || spookFase.IsNew)
				{
					throw new Exception(onveranderlijkeInfo + Common.MUI.KostenPeriodeEntity_SpookfaseErrorPart2a + "!");
				}
				else
				{
					throw new Exception(string.Format(Common.MUI.KostenPeriodeEntity_SpookfaseErrorPart2b, onveranderlijkeInfo, spookFase.MultilingualExtender.Naam, spookFase.SettingFasering, GetSettingFaseringConcreet().ToString()));
				}
			}
			return fase;
		}
		/// <summary>
		/// Jaar in de nazorgperiode waarin de eerste uitgave gedaan moet worden.
		/// </summary>
		/// <param name="aanvangsjaarNcwcalc"></param>
		/// <returns>jaar waarin de eerste uitgave gedaan moet worden</returns>
		public int NazorgjaarEersteUitgave(int aanvangsjaarNcwcalc)
		{
			int jaar;
			Common.enmJaarType intJaarType;
			// Phased items take both the year and its type from the linked phase and its phasing
			// settings. Startjaar and StartjaarType on this row are not used, and GetFase throws
			// when the phase cannot be found.
			if (KostenPost.IsGefaseerd)
			{
				jaar = GetFase().NazorgjaarStart;
				intJaarType = GetFase().SettingFasering.StartjaarType;
			}
			else if (KostenPost.KostenpostType== (int)Common.enmKostenpostType.aggregatiePost)
			{
				// A one-off cost item always falls in aftercare year 1, whatever Startjaar holds.
				jaar = 1;
				intJaarType = Common.enmJaarType.nazorgjaar;
			}
			else
			{
				// Unphased recurring items need Startjaar. A missing value is reported with this
				// period's description rather than returned as a default year.
				if (Startjaar == null)
				{
					throw new Common.RnBExceptionOverig(String.Format(Common.MUI.KostenPeriodeEntity_MissingJaarStart, this.ToString()));
				}
				jaar = (int)Startjaar;
				intJaarType = (Common.enmJaarType)StartjaarType;
			}

			// Only the Nazorg and AD year types are valid here. Any other value, including
			// Onbepaald for a start year, throws.
			switch (intJaarType)
			{
				case Common.enmJaarType.nazorgjaar:
					return jaar;
				case Common.enmJaarType.kalenderjaar:
					// An AD year is turned into a year of the aftercare period, where the first
					// calculation year is aftercare year 1. With AanvangsjaarNcwcalc 2020, a start
					// of 2025 gives 2025 - 2020 + 1 = 6, and a start of 2020 gives 1.
					return jaar - aanvangsjaarNcwcalc + 1;
				default:
					throw new Common.RnBExceptionOverig("Unknown condition!");
			}
		}

		public int NazorgjaarLaatsteUitgave()
		{
			// This takes the same first calculation year from the financial settings as
			// NazorgjaarEersteUitgave.
			return NazorgjaarLaatsteUitgave(KostenPost.GetSettingFinancieel().AanvangsjaarNcwcalc);
		}

		/// <summary>
		/// Method determines the last year in which any activity and expense is expected.
		/// </summary>
		/// <param name="aanvangsjaarNcwcalc"></param>
		/// <returns>jaar waarin de laatste uitgave van deze kostenperiode gedaan wordt</returns>
		public int NazorgjaarLaatsteUitgave(int aanvangsjaarNcwcalc)
		{
			int intJaar = 0;
			Common.enmJaarType intJaarType;

			if (KostenPost.IsGefaseerd)
			{
				// For a phased item with a one-off frequency, the last year equals the first year.
				// The result is already in aftercare years, so the type is forced to Nazorg and it
				// is not converted a second time.
				if (FreqType == (int)Common.enmFreqType.eenmalig)
				{
					intJaar = NazorgjaarEersteUitgave(aanvangsjaarNcwcalc);
					intJaarType = Common.enmJaarType.nazorgjaar;
				}
				else
				{
					intJaarType = GetFase().SettingFasering.StartjaarType;
					intJaar = GetFase().NazorgjaarEind;
				}
			}
			else
			{
				if (KostenPost.KostenpostType== (int)Common.enmKostenpostType.aggregatiePost)
				{
					// A one-off cost item has no end-year field in play, so its last year is
					// always the open-ended value 500 and Eindjaar is not read.
					intJaarType = Common.enmJaarType.eeuwigdurend;
				}
				else if (FreqType == (int)Common.enmFreqType.eenmalig)
				{
					// A one-off frequency without phasing also ends in its first year.
					// EindJaarType and Eindjaar are ignored here.
					intJaar = NazorgjaarEersteUitgave(aanvangsjaarNcwcalc);
					intJaarType = Common.enmJaarType.nazorgjaar;
				}
				else
				{
					// Only a non-open end type needs Eindjaar. For Onbepaald, intJaar stays 0 and
					// the switch below returns 500.
					intJaarType = (Common.enmJaarType)EindJaarType;
					if (intJaarType != Common.enmJaarType.eeuwigdurend)
					{
						if (Eindjaar == null)
						{
							throw new Common.RnBExceptionOverig(String.Format(Common.MUI.KostenPeriodeEntity_MissingJaarEind, this.ToString()));
						}

						intJaar = (int)Eindjaar;
					}
				}
			}

			switch (intJaarType)
			{
				case Common.enmJaarType.nazorgjaar:
					return intJaar;
				case Common.enmJaarType.kalenderjaar:
					return intJaar - aanvangsjaarNcwcalc + 1;
				case Common.enmJaarType.eeuwigdurend:
					// An open-ended period maps to year 500. The same value is the upper bound
					// checked in ValideerStartJaar and ValideerEindJaar, Periodiciteit returns it
					// for a one-off expense, and EindjaarTextRap shows a phase ending in 500 as
					// "∞".
					return Common.Constants.ONEINDIGwaarde;
				default:
					throw new Common.RnBExceptionOverig("Unkown condition!");
			}
		}

		public bool ValideerInvoer()
		{
			// The checks run in this order and stop at the first failure. The start and end year
			// checks call year calculations that can throw on inconsistent data, so they are only
			// reached after the price and frequency checks pass.
			return (ValideerPrijsperkeer() && ValideerPeriodiciteit() && ValideerStartJaar() && ValideerEindJaar());
		}

        public bool ValideerPrijsperkeer()
        {
			// One-off and salvage cost items have no price per occurrence to check and are always
			// accepted. The same early exit opens each of the Valideer methods.
			if (KostenPost.KostenpostType == (int)Common.enmKostenpostType.aggregatiePost || KostenPost.KostenpostType == (int)Common.enmKostenpostType.ncwPost)
			{
				return true;
			}

            bool blnValid = true;
            switch ((Common.enmBedragType)BedragType)
            {
                // Per-unit amounts need both a quantity and an amount.
                case Common.enmBedragType.pereenheid:
                case Common.enmBedragType.alsPerc:
                    if (!((BedragAantal != null) && (BedragEuro != null)))
                        blnValid = false;
                    break;
                case Common.enmBedragType.vastbedrag:
                    if (!(BedragEuro != null))
                        blnValid = false;
                    break;
                case Common.enmBedragType.onbekend:
                    blnValid = false;
                    break;
                default:
                    blnValid = false;
                    // Unknown BedragType values throw instead of being reported as invalid input.
                    // Onbekend is the one value reported as invalid.
                    throw new Common.RnBExceptionOverig("Onbekende conditie BedragType");
            }

            return blnValid;
        }

        public bool ValideerPeriodiciteit()
        {
			if (KostenPost.KostenpostType == (int)Common.enmKostenpostType.aggregatiePost || KostenPost.KostenpostType == (int)Common.enmKostenpostType.ncwPost)
			{
				return true;
			}

			bool blnValid = true;
            switch ((Common.enmFreqType)FreqType)
            {
                case Common.enmFreqType.keerperjaar:
                case Common.enmFreqType.jaarperkeer:
                    // "n times" and "every n-th" both need a positive FreqValue; 0 or a negative
                    // value is invalid.
                    if ((FreqValue == null) || (FreqValue <= 0))
                        blnValid = false;
                    break;
				case Common.enmFreqType.eenmalig:
					// zonder fase moet er een startjaar ingevuld zijn
					if (!(FaseId != null))
						if (!(Startjaar != null))
							blnValid = false;
					break;
                case Common.enmFreqType.onbekend:
                    blnValid = false;
                    break;
                default:
                    blnValid = false;
                    // Unknown FreqType values throw; only Onbekend counts as invalid input.
                    throw new Common.RnBExceptionOverig("Onbekende conditie Periodiciteit");
            }
            return blnValid;
        }

        public bool ValideerStartJaar()
        {
			if (KostenPost.KostenpostType == (int)Common.enmKostenpostType.aggregatiePost || KostenPost.KostenpostType == (int)Common.enmKostenpostType.ncwPost)
			{
				return true;
			}
			bool blnValid = true;
            if (!KostenPost.IsGefaseerd)
            {
                // Phased items get their start from the phase, so only unphased items need
                // Startjaar.
                if (!(Startjaar != null))
                    blnValid = false;
            }

			// The range check runs only after Startjaar is known to be present, because
			// NazorgjaarEersteUitgave throws when it is missing on an unphased item. Years beyond
			// 500 would pass the open-ended marker.
			if (blnValid && NazorgjaarEersteUitgave() > Common.Constants.ONEINDIGwaarde)
				blnValid = false;

            return blnValid;
        }

        public bool ValideerEindJaar()
        {
			if (KostenPost.KostenpostType == (int)Common.enmKostenpostType.aggregatiePost || KostenPost.KostenpostType == (int)Common.enmKostenpostType.ncwPost)
			{
				return true;
			}

            // eindjaartype van 'onbepaald' is altijd goed
	        if (this.EindJaarType == (int)Common.enmJaarType.eeuwigdurend)
		        return true;

			bool blnValid = true;
			// eindjaar moet gevuld zijn behalve voor gefaseerde kosten en indien de uitgave eenmalig is
			if (!KostenPost.IsGefaseerd && FreqType != (int)Common.enmFreqType.eenmalig)
			{
				if (Eindjaar == null)
				{
					blnValid = false;
				}
			}

			// As in ValideerStartJaar, the last year is only computed once Eindjaar is known to be
			// present, so NazorgjaarLaatsteUitgave does not throw here.
			if (blnValid && NazorgjaarLaatsteUitgave() > Common.Constants.ONEINDIGwaarde)
				blnValid = false;

			return blnValid;
		}


        /// <summary>
        /// Prijs per keer op basis van het bedragtype, het aantal en het bedrag.
        /// </summary>
        public decimal PrijsPerKeer
        {
            get
            {
                // Input that fails the check gives a price of 0 instead of an exception, so
                // reports and totals still render for incomplete input.
                if (ValideerPrijsperkeer())
                {
                    switch ((Common.enmBedragType)BedragType)
                    {
                        case Common.enmBedragType.alsPerc:
                            // For a cost-price amount, BedragAantal is a percentage of BedragEuro.
                            // With 50 and 200, the result is 50 / 100 * 200 = 100. BedragAantal is
                            // a float and passes through a decimal conversion, so fractions can
                            // pick up float rounding.
                            return (decimal)((float)BedragAantal) / 100 * (decimal)BedragEuro;
                        case Common.enmBedragType.pereenheid:
                            // This is units times euros per unit. With BedragAantal 3 and
                            // BedragEuro 12.50, the price is 37.50 per occurrence.
                            return (decimal)((float)BedragAantal) * (decimal)BedragEuro;
                        case Common.enmBedragType.vastbedrag:
                            return (decimal)BedragEuro;
                        default:
                            throw new NotImplementedException();
                    }
                }
                else
                    return 0;
            }
        }

        public decimal PrijsPerKeerInclSamenloop
        {
            // Samenloop is a percentage that reduces the price. With a price of 100 and a
            // Samenloop of 25, the result is 100 * (1 - 0.25) = 75.
            get { return PrijsPerKeer * (1 - (decimal)KostenPost.Samenloop / 100M); }
        }

        /// <summary>
        /// Omgekeerde van frequentie, of 500 bij een eenmalige uitgave.
        /// M.b.v. dit getal kan nagegaan worden of een in te voeren jaar in de spreidingstermijn past
        /// </summary>
        public float Periodiciteit
        {
            get
            {
                switch ((Common.enmFreqType)FreqType)
                {
                    case Common.enmFreqType.eenmalig:
                        // A one-off expense uses the same 500 that marks an open-ended year.
                        return Common.Constants.ONEINDIGwaarde;
                    case Common.enmFreqType.keerperjaar:
                        // For "n times" the count itself is returned. The cast of the nullable
                        // needs FreqValue to be set, otherwise it throws.
                        return (int)FreqValue;
                    case Common.enmFreqType.jaarperkeer:
						if (FreqValue == null)
							return float.PositiveInfinity;
						// For an "every n-th" frequency, the periodicity is the reciprocal of
						// FreqValue: 4 gives 0.25. With no value the result is positive infinity
						// rather than a division by null.
						return (float)(1.0 / FreqValue);
                    default:
                        // Unknown frequency types give 0 instead of throwing.
                        return 0;
                }
            }
        }

        public string FrequentieText
        {
            get { return Common.Utils.GetFrequencyText((Common.enmFreqType)FreqType, FreqValue); }
        }
        public string PrijsPerKeerText
        {
            // The format prints two decimals with group separators, so 1234.5 becomes "€ 1,234.50"
            // with the current culture's separators.
            get { return String.Format("€ {0:#,##0.00}", PrijsPerKeer); }
        }
        public string StartjaarIngevoerdText
    	{
            // "..." marks a start year that has not been entered.
            get {return (Startjaar == null) ? "..." : Startjaar.ToString();}
    	}

        public string StartjaarTextRap(Common.enmJaarTypeRapportage jaarTypeRapportage)
        {
			if (this.FaseId == null)
			{
				switch (jaarTypeRapportage)
				{
					case Common.enmJaarTypeRapportage.conformInvoer:
						return StartjaarIngevoerdText;
					case Common.enmJaarTypeRapportage.kalenderjaar:
						// An AD start year is already a calendar year, so the entered text is
						// shown as it is.
						if (StartjaarType == (int)Common.enmJaarType.kalenderjaar)
						{
							return StartjaarIngevoerdText;
						}
						// The entered aftercare year is turned back into a calendar year. With
						// AanvangsjaarNcwcalc 2020 and a first aftercare year of 3, the result is
						// 2020 + 3 - 1 = 2022.
						int iJaarFase = (KostenPost.GetSettingFinancieel().AanvangsjaarNcwcalc) + (NazorgjaarEersteUitgave() - 1);
						return iJaarFase.ToString();
					case Common.enmJaarTypeRapportage.nazorgjaar:
						// The cost-price report shows aftercare years, so an AD start is
						// converted; any other start is shown as entered.
						if (StartjaarType == (int)Common.enmJaarType.kalenderjaar)
						{
							int iJaar = NazorgjaarEersteUitgave();
							return iJaar.ToString();
						}
						else
						{
							return StartjaarIngevoerdText;
						}
					default:
                        throw new NotImplementedException();
				}
			}
			else
			{
				switch (jaarTypeRapportage)
				{
					case Common.enmJaarTypeRapportage.kalenderjaar:
						// For phased periods, the phase start is an aftercare year and is turned
						// into a calendar year the same way: AanvangsjaarNcwcalc 2020 plus phase
						// start 5 gives 2024.
						int iJaarFase = KostenPost.GetSettingFinancieel().AanvangsjaarNcwcalc + GetFase().NazorgjaarStart - 1;
						return iJaarFase.ToString();
					case Common.enmJaarTypeRapportage.conformInvoer:
					case Common.enmJaarTypeRapportage.nazorgjaar:
						int iJaar = GetFase().NazorgjaarStart;
						return iJaar.ToString();
					default:
						throw new NotImplementedException();
				}
			}
		}

        public string EindjaarTextRap(Common.enmJaarTypeRapportage jaarTypeRapportage)
        {
			if (this.FaseId == null)
			{
				// kostenpost is niet gefaseerd
				if (this.EindJaarType == (int)Common.enmJaarType.eeuwigdurend)
				{
					return (Common.Constants.ONEINDIGsymbool);
				}
				else
				{
					switch (jaarTypeRapportage)
					{
						case Common.enmJaarTypeRapportage.nazorgjaar:
							if (this.EindJaarType == (int)Common.enmJaarType.kalenderjaar)
							{
								int iJaar = NazorgjaarLaatsteUitgave();
								return iJaar.ToString();
							}
							return (this.EindjaarIngevoerdText);
						case Common.enmJaarTypeRapportage.kalenderjaar:
							if (this.EindJaarType == (int)Common.enmJaarType.kalenderjaar)
							{
								return this.EindjaarIngevoerdText;
							}
							// A non-AD end year is converted to a calendar year. Aftercare year 10
							// with an AanvangsjaarNcwcalc of 2020 gives 2029.
							int iJaarFase = KostenPost.GetSettingFinancieel().AanvangsjaarNcwcalc + NazorgjaarLaatsteUitgave() - 1;
							return iJaarFase.ToString();
						case Common.enmJaarTypeRapportage.conformInvoer:
							return this.EindjaarIngevoerdText;
						default:
                            throw new NotImplementedException();
					}
				}
			}
			else
			{
				// A phase ending in 500 is the open-ended marker and is shown as "∞" instead of a
				// calendar or aftercare year.
				if (GetFase().NazorgjaarEind == Common.Constants.ONEINDIGwaarde)
				{
					return (Common.Constants.ONEINDIGsymbool);
				}
				switch (jaarTypeRapportage)
				{
					case Common.enmJaarTypeRapportage.kalenderjaar:
						int iJaarFase = KostenPost.GetSettingFinancieel().AanvangsjaarNcwcalc + GetFase().NazorgjaarEind - 1;
						return iJaarFase.ToString();
					case Common.enmJaarTypeRapportage.conformInvoer:
					case Common.enmJaarTypeRapportage.nazorgjaar:
						int iJaar = GetFase().NazorgjaarEind;
						return iJaar.ToString();
					default:
						throw new NotImplementedException();
				}
			}
        }

    	public string EindjaarIngevoerdText
    	{
            get
            {
                // An open end type shows "∞" whatever Eindjaar holds.
                if (EindJaarType == (int)Common.enmJaarType.eeuwigdurend)
                    return Common.Constants.ONEINDIGsymbool;
                else
                    return (Eindjaar == null) ? "..." : Eindjaar.ToString();
            }
    	}

        public string PeriodeText
        {
            get
            {
                if (this.FaseId == null)
                {
                    if (this.Startjaar != null)
                    {
                        if (this.EindJaarType == (int)Common.enmJaarType.eeuwigdurend)
                        {
                            // An AD start is shown as a bare calendar year; an aftercare start is
                            // shown with the localized word for year before it.
                            if (this.StartjaarType == (int)Common.enmJaarType.kalenderjaar)
                            {
                                return String.Format("{0} - {1}", Startjaar, Common.Constants.ONEINDIGsymbool);
                            }
                            else
                            {
                                return String.Format("{0} {1} - {2}", Common.MUI.jaar, Startjaar, Common.Constants.ONEINDIGsymbool);
                            }
                        }
                        else if (this.Eindjaar != null)
                        {
                            // Identical start and end years are shown as a single year.
                            if (this.Eindjaar == this.Startjaar)
                            {
                                return String.Format("{0} {1}", Common.MUI.jaar, Startjaar);
                            }
                            else
                            {
                                return String.Format("{0} {1} {2}", Startjaar, Common.MUI.totEnMet, Eindjaar);
                            }
                        }
                        else
                        {
                            // A missing end year is shown as "?" while the start is known.
                            return String.Format("{0} {1} ?", Startjaar, Common.MUI.totEnMet);
                        }
                    }
                    else
                    {
                        if (this.Eindjaar != null)
                        {
                            return String.Format("? {0} {1}", Common.MUI.totEnMet, Eindjaar);
                        }
                        // Without any years the text is empty.
                        return (String.Empty);
                    }
                }
                else
                {
                    // de fase heeft de naam waarin we de periode aanduiden
                    return GetFase().MultilingualExtender.Naam;
                }
            }
        }

        public string NCWCalcResultText
        {
            get { return Common.Utils.GetNCWCalcResultText(NcwCalcResultTypeST, NcwcalcResult); }
        }

        /// <summary>
        /// Haal de gekoppelde financiele instellingen op aan de hand van deze kostenpost
        /// </summary>
        public SettingFinancieelEntity GetSettingFinancieel()
        {
            return this.KostenPost.GetSettingFinancieel();
        }

        /// <summary>
        /// Haal de gekoppelde fasering instellingen op aan de hand van deze kostenpost
        /// </summary>
        public SettingFaseringEntity GetSettingFaseringConcreet()
        {
            return this.KostenPost.GetSettingFaseringConcreet();
        }

    	#region INaam (readonly)
		public string Naam
		{
			get
			{
				// Salvage items are shown by the post name alone, without a phase or years.
				if (this.KostenPost.KostenpostType == (int)Common.enmKostenpostType.ncwPost)
				{
					return this.KostenPost.Naam;
				}
				else
				{
					if (this.FaseId != null)
					{
						// A phased period is named after its phase; otherwise the entered start
						// and end texts are used, such as "Post (2025-∞)".
						return this.KostenPost.Naam + " (" + GetFase().ToString() + ")";
					}
					else
					{
						return this.KostenPost.Naam + " (" + this.StartjaarIngevoerdText + "-" + this.EindjaarIngevoerdText + ")";
					}
				}
			}
			set
			{
				// The name is derived and cannot be set.
				throw new NotImplementedException();
			}
		}
		#endregion

		/// <summary>
		/// "new" hides object.ToString rather than overriding it, so this text is only produced
		/// when the static type is KostenPeriodeEntity. Through object or an interface, the base
		/// method runs.
		/// </summary>
		public new string ToString()
		{
			if (this.KostenPost.KostenpostType == (int)Common.enmKostenpostType.ncwPost)
			{
				return this.KostenPost.ToString();
			}
			else
			{
				if (this.FaseId != null)
				{
					return this.KostenPost.ToString() + " (" + GetFase().ToString() + ")";
				}
				else
				{
					return this.KostenPost.ToString() + " (" + this.StartjaarIngevoerdText + "-" + this.EindjaarIngevoerdText + ")";
				}
			}
		}

		public string UserFriendlyTypeName
		{
			get { return Common.MUI.Kostenperiode; }
		}

		#region SortNr implementation

		public int SortNr
		{
			get
			{
				if (FaseId == null)
				{
					// Unphased periods all sort as 1; phased ones take the order of their phase.
					return 1;
				}
				else
				{
					return GetFase().SortNr;
				}
			}
			set
			{
				// SortNr is derived from the phase and cannot be set.
				throw new Common.RnBExceptionOverig("SortNr is readonly voor kostenperiodes");
			}
		}
		#endregion

		#region INCWResult Members

		/// <summary>
		/// id van de laatste (single financiele) NCW berekening op de kostenpost.
		/// </summary>
		public System.Guid? NcwRunId
		{
			get
			{
				return m_ncwRunId;
			}
			set
			{
				// NcwRunId is held in memory only; it is not one of the mapped fields.
				m_ncwRunId = value;
			}
		}


		public Common.enmNCWcalcResultType NcwCalcResultTypeST
		{
			get { return (Common.enmNCWcalcResultType)NcwcalcResultType; }
		}

		public decimal? NcwCalcResultRel
		{
			get
			{
				KostenGroepEntity projEnt = GetProject();
				if (projEnt.NcwCalcResultTypeST == Common.enmNCWcalcResultType.calculatieSuccesvol && projEnt.NcwcalcResult != 0)
				{
					// This is this period's net present value as a percentage of the project
					// total, and it is only given when the project result is gross and non-zero,
					// which avoids dividing by zero. For 2500 out of 10000 the value is 25.
					return (NcwcalcResult / projEnt.NcwcalcResult) * 100M;
				}
				else
				{
					// null means no relative value exists; NcwCalcResultRelText shows it as "- %".
					return null;
				}
			}
		}
		public string NcwCalcResultRelText
		{
			get
			{
				if (this.NcwCalcResultRel != null)
				{
					// This prints one decimal, so 25 becomes "25.0%" in the current culture's
					// number format.
					return string.Format("{0:#0.0}%", this.NcwCalcResultRel);
				}
				else
				{
					return "- %";
				}
			}
		}

		/// <summary>
		/// Deze collectie is alleen gevuld als de kostenpost een samengestelde kostenpost is.
		/// </summary>
		public CollectionClasses.KostenPostCollection DeelKostenposten
		{
			// This is only filled for composite cost items; otherwise it stays null.
			get { return m_referencedKostenpostenOrdere; }
			set { m_referencedKostenpostenOrdere = value; }
		}

		public Common.CashflowIncidentcollectie CashflowIncidenten
		{
			get { return m_cashflowIncidenten; }
			set { m_cashflowIncidenten = value; }
		}
		#endregion

		/// <summary>
		/// Marks this period for an insert on the next save. Every field is flagged as changed so
		/// that all values are written, not only those edited since the fetch.
		/// </summary>
		public void MarkeerTreeAsNew()
		{
			// Alle velden zijn niet opgeslagen
			this.Fields.IsDirty = true;
			this.IsDirty = true;
			this.IsNew = true;
			// force IsChanged op alle velden zodat alleen de PK gebruikt wordt en niet de PK/velden combo.
			for (int i = 0; i < this.Fields.Count; i++)
			{
				this.Fields[i].IsChanged = true;
			}

			// Related data is marked by DoExtraMarkeerTreeAsNew after this entity's own flags are
			// set.
			this.DoExtraMarkeerTreeAsNew();
		}

		/// <summary>
		/// The ref totals are added to and never reset, so the caller must zero them before the
		/// first call and can sum several periods into them. The return value is false when there
		/// are no incidents or none for the given year, and the totals are left as they were.
		/// </summary>
		public bool GetCashflowTotaal(double nazorgJaar, ref decimal jaarBedragPPinvoer, ref decimal jaarBedragPPjaarVanUitgave, ref decimal jaarBedragPPjaarAanvangNazorg, ref int aantalKeer)
		{
			if (this.CashflowIncidenten == null)
			{
				return false;
			}

			Common.CashflowIncident cIncident = this.CashflowIncidenten.GetCashflowIncidentByNazorgJaar(nazorgJaar);
			if (cIncident == null)
			{
				return false;
			}

			jaarBedragPPinvoer += cIncident.JaarBedragPPinvoer;
			jaarBedragPPjaarVanUitgave += cIncident.JaarBedragPPjaarVanUitgave;
			jaarBedragPPjaarAanvangNazorg += cIncident.JaarBedragPPjaarAanvangNazorg;
			// AantalKeer counts the occurrences that fall in the requested year, added to the
			// running total.
			aantalKeer += cIncident.AantalKeerInJaar;
			return true;

		}

		#region IMultilingualEntity Members

		public Datataal.MultilingualExtender MultilingualExtender
		{
			get 
			{
				// The extender is created on first use and then reused for this entity.
				if (this.m_multilingualExtender == null)
					this.m_multilingualExtender = new Datataal.MultilingualExtender(this);

				return this.m_multilingualExtender; 
			}
		}

		#endregion

		#region ICurrentTaal Members

		public Renneno.RnB.Common.enmTaalIso CurrentTaal
		{
			// The language always follows the project reached through the cost item.
			get { return this.GetProject().CurrentTaal; }
		}

		public KostenGroepEntity GetProject()
		{
			return this.KostenPost.GetProject();
		}

		#endregion

		#endregion
	}
}
