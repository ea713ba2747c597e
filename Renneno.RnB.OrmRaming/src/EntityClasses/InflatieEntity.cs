namespace Renneno.RnB.OrmRaming.EntityClasses {
	/// <summary>Entity class which represents the entity 'Inflatie'.<br/><br/></summary>
	[System.Serializable]
	public class InflatieEntity : CommonEntityBase, System.Runtime.Serialization.ISerializable
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END
		
	{
		private SettingFinancieelEntity _settingFinancieel;
		private bool	_alwaysFetchSettingFinancieel, _alreadyFetchedSettingFinancieel, _settingFinancieelReturnsNewIfNotFound;

		/// <summary>
		/// These are shared by all instances and are not synchronized. Treat them as read-only
		/// after the type initializer.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, string> _customProperties;
		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>All names of fields mapped onto a relation. Usable for in-memory filtering</summary>
		public static partial class MemberNames
		{
			/// <summary>Member name SettingFinancieel</summary>
			public static readonly string SettingFinancieel = "SettingFinancieel";
		}

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class is constructed.</summary>
		static InflatieEntity()
		{
			// The dictionaries are filled once per type before any instance exists. Every field
			// has an empty per-field dictionary.
			SetupCustomPropertyHashtables();
		}


		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public  static Renneno.RnB.OrmRaming.RelationClasses.InflatieRelations Relations
		{
			// A new relations object is built on every access. Do not compare instances between
			// calls.
			get { return new Renneno.RnB.OrmRaming.RelationClasses.InflatieRelations(); }
		}

		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static System.Collections.Generic.Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		#region Class Property Declarations
		/// <summary> The relation object holding the relation between this entity and the PersistentEntityBase'InflatieEntity'</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPathElement PrefetchPathSettingFinancieel
		{
			get
			{
				// GetRelationsForField returns exactly one relation for "SettingFinancieel", so
				// index 0 always exists for this name.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = InflatieEntity.GetRelationsForField("SettingFinancieel")[0];
				return new SD.LLBLGen.Pro.ORMSupportClasses.PrefetchPathElement((SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection)(new Renneno.RnB.OrmRaming.CollectionClasses.SettingFinancieelCollection()),
					(SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation)relation, (int)Renneno.RnB.OrmRaming.EntityType.InflatieEntity, (int)Renneno.RnB.OrmRaming.EntityType.SettingFinancieelEntity, 0, null, null, null, "SettingFinancieel", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne);
			}
		}

		/// <summary> The InflatieId property of the Entity Inflatie</summary>
		public virtual System.Guid InflatieId
		{
			get { return (System.Guid)GetValue((int)InflatieFieldIndex.InflatieId, true); }
			set { SetValue((int)InflatieFieldIndex.InflatieId, value, true); }
		}

		/// <summary> The SettingFinancieelId property of the Entity Inflatie</summary>
		public virtual System.Guid SettingFinancieelId
		{
			get { return (System.Guid)GetValue((int)InflatieFieldIndex.SettingFinancieelId, true); }
			set { SetValue((int)InflatieFieldIndex.SettingFinancieelId, value, true); }
		}

		/// <summary> The KalJaarVanaf property of the Entity Inflatie</summary>
		public virtual System.Int32 KalJaarVanaf
		{
			get { return (System.Int32)GetValue((int)InflatieFieldIndex.KalJaarVanaf, true); }
			set { SetValue((int)InflatieFieldIndex.KalJaarVanaf, value, true); }
		}

		/// <summary> The InflatiePerc property of the Entity Inflatie</summary>
		public virtual System.Single InflatiePerc
		{
			get { return (System.Single)GetValue((int)InflatieFieldIndex.InflatiePerc, true); }
			set { SetValue((int)InflatieFieldIndex.InflatiePerc, value, true); }
		}

		/// <summary> Gets / sets related entity of type 'SettingFinancieelEntity'. This property is not visible in databound grids.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual SettingFinancieelEntity SettingFinancieel
		{
			get { return GetSingleSettingFinancieel(false); }
			set
			{
				// During deserialization the relation is wired directly, without signalling the
				// other side. The other entity is being rebuilt from the same stream and is not
				// yet in a usable state.
				if(this.IsDeserializing)
				{
					SetupSyncSettingFinancieel(value);
				}
				else
				{
					// Null detaches through the current related entity, which calls back into
					// UnsetRelatedEntity here. When nothing is attached, assigning null does
					// nothing.
					if(value==null)
					{
						if(_settingFinancieel != null)
						{
							_settingFinancieel.UnsetRelatedEntity(this, "Inflatie");
						}
					}
					else
					{
						// A non-null value is attached through the related entity's
						// SetRelatedEntity, which calls back into SetRelatedEntity and
						// SetupSyncSettingFinancieel here. Assigning the same instance again is
						// skipped.
						if(_settingFinancieel!=value)
						{
							((SD.LLBLGen.Pro.ORMSupportClasses.IEntity)value).SetRelatedEntity(this, "Inflatie");
						}
					}
				}
			}
		}

		/// <summary> Gets / sets the lazy loading flag for SettingFinancieel. When set to true, SettingFinancieel is always refetched from the
		/// persistent storage.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchSettingFinancieel
		{
			get	{ return _alwaysFetchSettingFinancieel; }
			set	{ _alwaysFetchSettingFinancieel = value; }
		}

		/// <summary>Gets / Sets the lazy loading flag if the property SettingFinancieel already has been fetched. Setting this property to false when SettingFinancieel has been fetched
		/// will set SettingFinancieel to null as well.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlreadyFetchedSettingFinancieel
		{
			get { return _alreadyFetchedSettingFinancieel;}
			set
			{
				// The reference is cleared only on the true-to-false transition. Setting false
				// when it is already false leaves a manually assigned SettingFinancieel in place.
				if(_alreadyFetchedSettingFinancieel && !value)
				{
					this.SettingFinancieel = null;
				}
				_alreadyFetchedSettingFinancieel = value;
			}
		}

		/// <summary> Gets / sets the flag for what to do if the related entity available through the property SettingFinancieel is not found
		/// in the database. When set to true, SettingFinancieel will return a new entity instance if the related entity is not found, otherwise
		/// null be returned if the related entity is not found. Default: true.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool SettingFinancieelReturnsNewIfNotFound
		{
			get	{ return _settingFinancieelReturnsNewIfNotFound; }
			set { _settingFinancieelReturnsNewIfNotFound = value; }
		}

		/// <summary> Gets or sets a value indicating whether this entity is a subtype</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}

		/// <summary> Gets the type of the hierarchy this entity is in. </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None;}
		}

		/// <summary>Returns the Renneno.RnB.OrmRaming.EntityType enum value for this entity.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)Renneno.RnB.OrmRaming.EntityType.InflatieEntity; }
		}
		#endregion

	
		#region Custom Entity code
	
		/// <summary>Returns the name of this entity as defined in the LLBLGen Pro project.</summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override string LLBLGenProEntityName { get { return "InflatieEntity"; } }

		/// <summary>Gets the hashtable with the custom properties for this Entity type.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override System.Collections.Generic.Dictionary<string, string> CustomPropertiesOfType
		{
			get { return InflatieEntity.CustomProperties;}
		}

		/// <summary> The custom properties for the type of this entity instance.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the hashtable with the properties for the fields of this Entity type, hashed on fieldname, containing a hashtable with [customproperty, value] pairs for that particular
		/// field.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return InflatieEntity.FieldsCustomProperties;}
		}
	
		#endregion
	

		/// <summary>Event handler for raising the event DeleteSucceeded which is called when the deletion of this entity succeeded</summary>
		public event System.EventHandler DeleteSucceeded;
		/// <summary>Event handler for raising the event FetchCompleted which is called when an Entity fetch is completed</summary>
		public event System.EventHandler FetchCompleted;
	
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode

        /// <summary>
        /// Will be called, as soon as the delete action succeeded. Can be used for additional cleanup or notification stuff
        /// </summary>
        public override void OnAuditDeleteOfEntity()
        {
            // The event fires before the base audit call, and only when there are subscribers. It
            // is raised with null event args.
            if (DeleteSucceeded != null) DeleteSucceeded(this, null);

            base.OnAuditDeleteOfEntity();
        }

        /// <summary>
        /// Will be called, as soon as the fetch of an entity completed. Can be used for additional cleanup or notification stuff
        /// </summary>
        public override void OnAuditLoadOfEntity()
        {
            // Subscribers run before the base audit hook. The event is raised with null event
            // args.
            if (FetchCompleted != null) FetchCompleted(this, null);

            base.OnAuditLoadOfEntity();
        }

        /// <summary>
        /// Retrieves a fully functional clone of current Inflatie
        /// </summary>
        /// <returns>A brand new valid Inflatie object with a different PK but the same property values</returns>
        public InflatieEntity GetClone()
        {
            // Sets all values in a brand new object and overwrites the created primary key/guid with a new value
            InflatieEntity lokaleKopie = new InflatieEntity
                                                  {
                                                      Fields = (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields) this.Fields.CloneAsDirty(),
                                                      IsNew = true,
                                                      InflatieId = System.Guid.NewGuid()
                                                  };

            // Only the field values are copied here. The cached SettingFinancieel reference and
            // the fetch flags start at their defaults in the clone.
            this.DoExtraCloningWork(lokaleKopie);

            return lokaleKopie;
        }

        /// <summary>
        /// Marks this instance and all its fields as new and changed, so it is persisted
        /// in the database on the next Save(). It serves no purpose to do this for entities saved into the database
        /// </summary>
        public void MarkeerTreeAsNew()
        {
            // Both the field set and the entity are marked dirty, and every field is marked as
            // changed, so the next Save inserts a full row. IsDirty alone would leave field-level
            // change flags off.
            Fields.IsDirty = true;
            this.IsDirty = true; // Mark ourself as dirty as well
            // With IsNew true, Save goes through InsertEntity instead of UpdateEntity. For a row
            // that still exists this clashes on the PK unless InflatieId is changed first.
            this.IsNew = true;

            foreach (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore veld in Fields)
            {
                // Mark all fields as changed
                veld.IsChanged = true;
            }

            this.DoExtraMarkeerTreeAsNew();
        }
        // __LLBLGENPRO_USER_CODE_REGION_END

        #region Included Code

		#region Constructors
		/// <summary> Initializes a new instance of the <see cref="InflatieEntity"/> class.</summary>
		public InflatieEntity():base()
		{
			InitClassEmpty(null);
		}

		/// <summary> Initializes a new instance of the <see cref="InflatieEntity"/> class.</summary>
		/// <param name="inflatieId">PK value for Inflatie which data should be fetched into this Inflatie object</param>
		public InflatieEntity(System.Guid inflatieId)
		{
			InitClassFetch(inflatieId, null, null);
		}

		/// <summary> Initializes a new instance of the <see cref="InflatieEntity"/> class.</summary>
		/// <param name="inflatieId">PK value for Inflatie which data should be fetched into this Inflatie object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public InflatieEntity(System.Guid inflatieId, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(inflatieId, null, prefetchPathToUse);
		}

		/// <summary> Initializes a new instance of the <see cref="InflatieEntity"/> class using a validator.</summary>
		/// <remarks>This constructor is used in validate to pass the current validator instance.</remarks>
		/// <param name="inflatieId">PK value for Inflatie which data should be fetched into this Inflatie object</param>
		/// <param name="validator">A Validator instance which will is used for validation</param>
		public InflatieEntity(System.Guid inflatieId, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator)
		{
			InitClassFetch(inflatieId, validator, null);
		}

		/// <summary>Protected constructor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected InflatieEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// these properties can be null if they weren't set before the object was serialized.
			_settingFinancieel = (SettingFinancieelEntity)info.GetValue("_settingFinancieel", typeof(SettingFinancieelEntity));
			// Re-subscribes to AfterSave on the deserialized related entity, because event
			// handlers are not serialized.
			if(_settingFinancieel!=null)
			{
				_settingFinancieel.AfterSave+=new System.EventHandler(OnEntityAfterSave);
			}
			_settingFinancieelReturnsNewIfNotFound = info.GetBoolean("_settingFinancieelReturnsNewIfNotFound");
			_alwaysFetchSettingFinancieel = info.GetBoolean("_alwaysFetchSettingFinancieel");
			_alreadyFetchedSettingFinancieel = info.GetBoolean("_alreadyFetchedSettingFinancieel");

			// Fixup runs after the members are restored so that the fields get their field and
			// persistence info providers again.
			base.FixupDeserialization(Renneno.RnB.OrmRaming.HelperClasses.FieldInfoProviderSingleton.GetInstance(), Renneno.RnB.OrmRaming.HelperClasses.PersistenceInfoProviderSingleton.GetInstance());

		}
		#endregion


		/// <summary>Performs the desync setup when a FK field has been changed. The related entity is unset and optionally the entity is set to dirty. If the entity is in a
		/// non-recoverable state, this method will throw an exception. Override in derived classes to add checks for referential integrity and perform additional setup work, like
		/// re-creating entity fields. This method is only called for derived classes.</summary>
		/// <param name="fieldIndex">Index of the field which was changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((InflatieFieldIndex)fieldIndex)
			{
				case InflatieFieldIndex.SettingFinancieelId:
					// The FK field itself was just changed by the caller, so the FK fields are not
					// reset here (resetFKFields false). Only the related entity is unset and
					// signalled.
					DesetupSyncSettingFinancieel(true, false);
					// The cached SettingFinancieel belonged to the old FK value. Clearing the flag
					// makes the next GetSingleSettingFinancieel fetch using the new
					// SettingFinancieelId instead of returning the stale entity.
					_alreadyFetchedSettingFinancieel=false;			// to allow re-fetching, now with the changed FK
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		

		/// <summary>Gets the inheritance info provide instance of this entity. Is abstract, has to be overriden by a concrete entity. The provider provides info about inheritance
		/// hierarchies, fields which are involved, predicate expressions to filter on only instances of this entity class etc. This method will initialize the singleton
		/// instance on first call.</summary>
		/// <returns>The inheritance info provider instance of this entity type</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return Renneno.RnB.OrmRaming.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}
				


		/// <summary>Performs any actions needed after the read actions of the entity have been performed</summary>
		protected override void PostReadXmlFixups()
		{
			// After reading from XML, the fetched flag follows whether a related entity was
			// present in the XML, so lazy loading does not overwrite it.
			_alreadyFetchedSettingFinancieel = (_settingFinancieel != null);
		}
	

		/// <summary>Creates an array of RelationCollection objects, collected by calling GetRelationsForField(fieldName) for all field names. Only names which have a
		/// mapped field in this entity type are taken into account. Used internally by the FK field methods</summary>
		/// <param name="fieldName">Fieldname for which the relations have to be collected</param>
		/// <returns>The array of RelationCollection objects which represent the relations for the passed in field names.</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
	
		/// <summary>Creates an array of RelationCollection objects, collected by calling GetRelationsForField(fieldName) for all field names. Only names which have a
		/// mapped field in this entity type are taken into account. Used internally by the FK field methods</summary>
		/// <param name="fieldName">Fieldname for which the relations have to be collected</param>
		///<returns>The array of RelationCollection objects which represent the relations for the passed in field names.</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection GetRelationsForField(string fieldName)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.RelationCollection();
			switch(fieldName)
			{
				case "SettingFinancieel":
					// Any name other than "SettingFinancieel" returns an empty collection rather
					// than throwing.
					toReturn.Add(InflatieEntity.Relations.SettingFinancieelEntityUsingSettingFinancieelId);
					break;
				default:
					break;
			}
			return toReturn;
		}




		/// <summary> Gets all related data objects, based on the relations the entity participates in and are already in memory. </summary>
		public override System.Collections.Generic.Dictionary<string, object> GetRelatedData()
		{
			System.Collections.Generic.Dictionary<string, object> toReturn = new System.Collections.Generic.Dictionary<string, object>();
			// The entry is present even when no related entity is loaded, with null as its value.
			toReturn.Add("SettingFinancieel", _settingFinancieel);
			return toReturn;
		}
	

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized. Serializes members of this entity class and uses the base class' implementation to
		/// serialize the rest.</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// An entity marked for deletion is serialized without its related SettingFinancieel,
			// so the deleted state does not carry the relation along.
			info.AddValue("_settingFinancieel", (!this.MarkedForDeletion?_settingFinancieel:null));
			info.AddValue("_settingFinancieelReturnsNewIfNotFound", _settingFinancieelReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchSettingFinancieel", _alwaysFetchSettingFinancieel);
			info.AddValue("_alreadyFetchedSettingFinancieel", _alreadyFetchedSettingFinancieel);

			// The keys written here must match those read by the deserialization constructor. The
			// base class serializes the fields and remaining state.
			base.GetObjectData(info, context);
		}
		

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as a related entity.</param>
		/// <remarks>Used by prefetch path logic.</remarks>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, SD.LLBLGen.Pro.ORMSupportClasses.IEntity entity)
		{
			switch(propertyName)
			{
				case "SettingFinancieel":
					// The flag is set before assignment so that a prefetch-path result counts as
					// fetched and a later property read does not query again.
					_alreadyFetchedSettingFinancieel = true;
					this.SettingFinancieel = (SettingFinancieelEntity)entity;
					break;
				default:
					break;
			}
		}
	
		/// <summary>Sets the related entity property to the entity specified.</summary>
		/// <param name="relatedEntity">Entity to set as a related entity.</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity's property which is to be set.</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "SettingFinancieel":
					SetupSyncSettingFinancieel(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity's property which has the name specified. If the property is a collection, it will remove the entity specified from that collection</summary>
		/// <param name="relatedEntity">Entity which is related to this entity.</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity's property which is to be set.</param>
		/// <param name="signalRelatedEntityManyToOne">if set to false it will not set the inverse relation</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
			switch(fieldName)
			{
				case "SettingFinancieel":
					// The related entity started the unset, so it is not signalled back. The FK
					// field is reset because the relation is being removed.
					DesetupSyncSettingFinancieel(false, true);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities Which are dependent of this entity and have to be saved BEFORE this entity should be saved.</summary>
		/// <returns>List with dependent entities which have to be saved before this entity should be saved.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependingRelatedEntities()
		{
			// Nothing has to be saved before this entity, so the list is always empty.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			return toReturn;
		}
	
		/// <summary>Gets a list of all entities Which are depending on this entity (entities which FK fields point to this entity) and have to be saved AFTER this entity has been saved.</summary>
		/// <returns>List with dependent entities which have to be saved after the save of this entity.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> GetDependentRelatedEntities()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntity>();
			// SettingFinancieel is listed as saved after this entity, because the relation is
			// recorded as one-to-one from this side. When no entity is attached, the list is
			// empty.
			if(_settingFinancieel!=null)
			{
				toReturn.Add(_settingFinancieel);
			}
			return toReturn;
		}
	
		/// <summary>Gets a list of all RelatedEntityCollection instances which are active.</summary>
		/// <returns>List with collections which have to be saved after the equally typed collection property has been saved.</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> GetMemberEntityCollections()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection> toReturn = new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection>();
			return toReturn;
		}
		
		
		// __LLBLGENPRO_USER_CODE_REGION_START FetchRelatedDataMethod
		// __LLBLGENPRO_USER_CODE_REGION_END
	
		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="inflatieId">PK value for Inflatie which data should be fetched into this Inflatie object</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid inflatieId) { return FetchUsingPK( inflatieId, null, null, null); }


		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="inflatieId">PK value for Inflatie which data should be fetched into this Inflatie object</param>
		/// <param name="prefetchPathToUse"> The prefetch path to use for this fetch</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid inflatieId, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(inflatieId, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="inflatieId">PK value for Inflatie which data should be fetched into this Inflatie object</param>
		/// <param name="prefetchPathToUse"> The prefetch path to use for this fetch</param>
		/// <param name="contextToUse"> Context to use for fetch, when doing a fetch which is vital for the operation</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid inflatieId, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse)
		{
			return FetchUsingPK(inflatieId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="inflatieId">PK value for Inflatie which data should be fetched into this Inflatie object</param>
		/// <param name="prefetchPathToUse"> The prefetch path to use for this fetch</param>
		/// <param name="contextToUse"> Context to use for fetch, when doing a fetch which is vital for the operation</param>
		/// <param name="excludedIncludedFields">The list of fields to exclude or include from the fetch</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool FetchUsingPK(System.Guid inflatieId, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields) 
		{ 
			return Fetch(inflatieId, prefetchPathToUse, contextToUse, excludedIncludedFields); 
		}
	

		/// <summary>Refetches this entity from the persistent storage. Will reset any made changes to this entity.</summary>
		public override bool Refetch()
		{
			// Refetch uses the current InflatieId. Unsaved changes are discarded, and a row that
			// no longer exists makes it return false.
			return Fetch(this.InflatieId, null, null, null); 
		}


		/// <summary> Determines whether the field on the given fieldIndex has been marked as DBNull. If the field isn't mapped, this method returns false.</summary>
		/// <param name="fieldIndex"><see cref="InflatieFieldIndex"/> enum value</param>
		/// <returns>true if the field has a DBNull value, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(InflatieFieldIndex fieldIndex)
		{
			// This reads the IsNull flag of the field as it stands in the field set. The
			// current-value check is TestCurrentFieldValueForNull.
			return (base.Fields[(int)fieldIndex].IsNull);
		}

		/// <summary> Determines whether the field on the given fieldIndex is Null. This forwards the call to CheckIfCurrentFieldValueIsNull(fieldIndex).</summary>
		/// <param name="fieldIndex"><see cref="InflatieFieldIndex"/> enum value</param>
		/// <returns>True if the field has DBNull as value, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(InflatieFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets all relations of the InflatieEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			return new Renneno.RnB.OrmRaming.RelationClasses.InflatieRelations().GetAllRelations();
		}

		/// <summary>Retrieves the related entity of type 'SettingFinancieelEntity' which has to be 
		/// in a 1:1 relation with this entity. Exception: if the value is optional and the entity does not exist, null is returned.</summary>
		/// <returns>SettingFinancieelEntity</returns>
		public SettingFinancieelEntity GetSingleSettingFinancieel()
		{
			return GetSingleSettingFinancieel(false);
		}

		/// <summary>Retrieves the related entity of type 'SettingFinancieelEntity' which has to be 
		/// in a 1:1 relation with this entity. Exception: if the value is optional and the entity does not exist, null is returned.</summary>
		/// <param name="forceFetch">When set to true, the data will be refetched from the persistent storage.</param>
		/// <returns>SettingFinancieelEntity</returns>
		public virtual SettingFinancieelEntity GetSingleSettingFinancieel(bool forceFetch)
		{
			// A fetch happens when nothing has been fetched yet, when the caller forces it, or
			// when AlwaysFetchSettingFinancieel is on. Otherwise the cached _settingFinancieel is
			// returned, and that may be null.
			if(!_alreadyFetchedSettingFinancieel || forceFetch || _alwaysFetchSettingFinancieel)
			{
				// No database access is attempted while serializing, deserializing or in design
				// mode. In those states the current field value is returned unchanged, even when a
				// fetch was requested.
				if( !this.IsSerializing && !this.IsDeserializing && !this.InDesignMode )
					{
					// Check if lazy loading is enabled for this Entity.
					bool fetchLazy = base.CheckIfLazyLoadingShouldOccur(Relations.SettingFinancieelEntityUsingSettingFinancieelId);
					// A fresh instance is used as the fetch target so that a failed fetch never
					// modifies the currently attached entity.
					SettingFinancieelEntity newEntity = new SettingFinancieelEntity();
					if(this.ParticipatesInTransaction)
					{
						// The candidate entity joins the transaction before the fetch, so the
						// fetch runs inside this entity's transaction. If the fetch fails it is
						// removed again below.
						this.Transaction.Add(newEntity);
					}
					bool success = false;
					// When lazy loading is off for this relation, no query is made and success
					// stays false, so the fallback below applies.
					if(fetchLazy)
					{
						// lazy loading is enabled, fetch related entity
						success = newEntity.FetchUsingPK(this.SettingFinancieelId);
					}
					if(success)
					{
						// lazy loading is enabled and fetch was successful. Forge ActiveContext and return Entity.
						if (this.ActiveContext != null)
						{
							// When a context is active, the instance already tracked by that
							// context replaces the freshly fetched one, so one row maps to one
							// object within the context.
							newEntity = (SettingFinancieelEntity)this.ActiveContext.Get(newEntity);
						}
						this.SettingFinancieel =	newEntity;
					}
					else
					{
						// fetch has failed, return entity if it was set to return a new entity if fetch fails, otherwise return null.
						if(_settingFinancieelReturnsNewIfNotFound)
						{
							// When lazy loading is disabled, no fetch was tried. An entity that is
							// already set is kept, and an empty new instance is attached only when
							// none exists.
							if(fetchLazy)
							{
								// With the default of true for ReturnsNewIfNotFound, a missing row
								// yields an empty new SettingFinancieelEntity rather than null.
								this.SettingFinancieel =	newEntity;
							}
							else
							{
								if(_settingFinancieel == null)
								{
									this.SettingFinancieel =	newEntity;
								}
							}
						}
						else
						{
							this.SettingFinancieel = null;
						}
					}
					// Only a successful fetch counts as fetched. After a failure, or a fallback to
					// a new instance, the next read tries the database again.
					_alreadyFetchedSettingFinancieel = success;
					// Undoes the Transaction.Add above for the entity that was not found, so an
					// unused instance does not take part in the commit.
					if(this.ParticipatesInTransaction && !success)
					{
						// the entity is already added to the active transaction, this has to be reverted.
						this.Transaction.Remove(newEntity);
					}
				}
			}
			return _settingFinancieel;
		}


		/// <summary> Saves the InflatieEntity to the database, using the specified transaction. Please see the main Save()
		/// for more details.</summary>
		/// <remarks>If the object is succesfully saved the IsNew property is set to false.</remarks>
		/// <returns>true if the save action was succesful and there are actual changes</returns>
		protected override bool InsertEntity()
		{
			DaoClasses.InflatieDAO dao = (DaoClasses.InflatieDAO)CreateDAOInstance();
			// Inserts run inside this entity's transaction when it has one. The return value
			// reflects the DAO's result.
			return dao.AddNew(base.Fields, this.Transaction);
		}

		/// <summary>Adds the internal set entities to the active context, if not yet present. Called from Save</summary>
		protected override void AddInternalsToContext()
		{
			// The related entity joins the same context as this entity before a save, so both
			// resolve to the same tracked instances.
			if(_settingFinancieel != null) { _settingFinancieel.ActiveContext = this.ActiveContext;};
		}

		/// <summary>Generic method which updates the entity to the persistent storage, using the specified transaction object.</summary>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>calling this method is equal to calling Save(), as Save() will delegate the actual save to this method.</remarks>
		/// <remarks>Called from Save() as well</remarks>
		protected override bool UpdateEntity()
		{
			DaoClasses.InflatieDAO dao = (DaoClasses.InflatieDAO)CreateDAOInstance();
			return dao.UpdateExisting(base.Fields, this.Transaction);
		}
 		
		/// <summary>Generic method which updates the entity to the persistent storage, using the specified transaction object.</summary>
		/// <param name="updateRestriction">The filter/predicate to use for the update statement. An additional filter is added to this filter to limit
		/// the update action to this entity only and if the field(s) used for concurrency control are present to perform optimistic concurrency control as well.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		/// <remarks>calling this method is preferred above the normal Save() method to save this entity if
		/// the entity has to be saved using custom concurrency control code, for example when saving entities in Timestamp concurrency control scopes. In that case
		/// this overload can be used with an extended filter which performs optimistic concurrency control using timestamp values.</remarks>
		/// <remarks>Called from Save(), and VerifyConcurrentUpdateOccurred methods in generated CollectionClasses.</remarks>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			DaoClasses.InflatieDAO dao = (DaoClasses.InflatieDAO)CreateDAOInstance();
			// The DAO combines the restriction with the PK filter, so only this row can be
			// updated.
			return dao.UpdateExisting(base.Fields, this.Transaction, updateRestriction);
		}


		/// <summary>Initializes the class members</summary>
		protected virtual void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IValidator validatorToUse) 
		{
			OnInitializing();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
			this.Fields = CreateFields();
			// Fields must exist before IsNew is set and the members are initialized. An empty
			// entity always starts as new.
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty_AdditionalCode
			// __LLBLGENPRO_USER_CODE_REGION_END

			OnInitialized();
		}

		/// <summary>Creates a new instance of the EntityFields object this entity uses. Used internally
		/// by the class as well as derived classes.</summary>
		/// <returns>Fully initialized EntityFields object with IEntityFieldCore objects.</returns>
		protected virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateFields()
		{
			return FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(Renneno.RnB.OrmRaming.EntityType.InflatieEntity);
		}
		
		/// <summary>Creates and returns an ITransaction instance which can be used to execute the actions in this entity within a transaction. </summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>the new ITransaction instance</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates a new ITypeDefaultValue instance.</summary>
		/// <returns></returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new HelperClasses.TypeDefaultValue();
		}

		/// <summary>Initializes the class with empty data, based on a filter specification.</summary>
		/// <param name="inflatieId">PK value for Inflatie which data should be fetched into this Inflatie object</param>
		/// <param name="validator">The validator object for this InflatieEntity</param>
		/// <param name="prefetchPathToUse">Prefetch path to use.</param>
		protected virtual void InitClassFetch(System.Guid inflatieId, SD.LLBLGen.Pro.ORMSupportClasses.IValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			// Fields are created after InitClassMembers in this path and before the fetch, which
			// writes the PK into them.
			this.Fields = CreateFields();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END
			bool wasSuccesful = Fetch(inflatieId, prefetchPathToUse, null, null);
			// A PK that is not found leaves the instance new, so a later Save inserts it under
			// that PK instead of updating.
			this.IsNew = !wasSuccesful;

			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch_AdditionalCode
			// __LLBLGENPRO_USER_CODE_REGION_END

			OnInitialized();
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			_settingFinancieel = null;
			// The default is true: a missing SettingFinancieel row yields a new empty instance
			// instead of null.
			_settingFinancieelReturnsNewIfNotFound = true;
			_alwaysFetchSettingFinancieel = false;
			_alreadyFetchedSettingFinancieel = false;


			PerformDependencyInjection();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassMembers
			// __LLBLGENPRO_USER_CODE_REGION_END
			
			OnInitClassMembersComplete();
		}

		#region Custom Property Hashtable Setup
		/// <summary> Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Keys must match the field names exactly, because FieldsCustomProperties is looked up
			// by field name.
			_customProperties = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
			System.Collections.Generic.Dictionary<string, string> fieldHashtable;
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("InflatieId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("SettingFinancieelId", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("KalJaarVanaf", fieldHashtable);
			fieldHashtable = new System.Collections.Generic.Dictionary<string, string>();
			_fieldsCustomProperties.Add("InflatiePerc", fieldHashtable);
		}
		#endregion

		#region Entity Relation specific
		/// <summary>Creates a new DAO instance so we can request it's methods failing when this entity
		/// is not yet located inside a concrete instance.</summary>
		/// <returns>Create DAO instance</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="Dao")]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			return Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateInflatieDAO();
		}
		
		/// <summary>Creates a new instance of the factory related to this entity</summary>
		/// <returns>factory to create new, related entities</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory CreateEntityFactory()
		{
			return new FactoryClasses.InflatieEntityFactory();
		}

		#region Class Property Declarations
		/// <summary> Removes the sync logic for member _settingFinancieel</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncSettingFinancieel(bool signalRelatedEntity, bool resetFKFields)
		{
			// The handler passed here must match the one used in setup, so that the
			// property-changed subscription on the old related entity is removed.
			this.PerformDesetupSyncRelatedEntity( _settingFinancieel, new System.ComponentModel.PropertyChangedEventHandler( OnSettingFinancieelPropertyChanged ), "SettingFinancieel", InflatieEntity.Relations.SettingFinancieelEntityUsingSettingFinancieelId, true, signalRelatedEntity, "Inflatie", resetFKFields, new int[] { (int)InflatieFieldIndex.SettingFinancieelId } );		
			_settingFinancieel = null;
		}
		
		/// <summary> setups the sync logic for member _settingFinancieel</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncSettingFinancieel(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity)
		{
			// Reassigning the same instance is a no-op. Otherwise the old entity is fully
			// detached, including its FK fields, before the new one is attached and its FK value
			// is synced.
			if(_settingFinancieel!=relatedEntity)
			{		
				DesetupSyncSettingFinancieel(true, true);
				_settingFinancieel = (SettingFinancieelEntity)relatedEntity;
				this.PerformSetupSyncRelatedEntity( _settingFinancieel, new System.ComponentModel.PropertyChangedEventHandler( OnSettingFinancieelPropertyChanged ), "SettingFinancieel", InflatieEntity.Relations.SettingFinancieelEntityUsingSettingFinancieelId, true, ref _alreadyFetchedSettingFinancieel, new string[] {  } );
			}
		}
		
		/// <summary>Handles property change notifications from relations for mapped fields</summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		private void OnSettingFinancieelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			string propertyName = e.PropertyName;
			switch(propertyName)
			{
				// No SettingFinancieel property is mapped onto a field here, so every change
				// notification is ignored.
				default:
					break;
			}
		}
		#endregion
		

		/// <summary>Performs the fetch action using the passed in parameters and the dao of this instance. </summary>
		/// <param name="inflatieId">PK to look for</param>
		/// <param name="prefetchPathToUse">Prefetch path to apply for this fetch</param>
		/// <param name="contextToUse">The context to use for fetch, if null the default context is used</param>
		/// <param name="excludedIncludedFields">The list of fields to exclude or include from the fetch</param>
		/// <returns>true if succeeded and an object is in the inheritance chain, false if object not found</returns>
		private bool Fetch(System.Guid inflatieId, SD.LLBLGen.Pro.ORMSupportClasses.IPrefetchPath prefetchPathToUse, SD.LLBLGen.Pro.ORMSupportClasses.Context contextToUse, SD.LLBLGen.Pro.ORMSupportClasses.ExcludeIncludeFieldsList excludedIncludedFields) 
		{
			try
			{
				OnFetch();
				// __LLBLGENPRO_USER_CODE_REGION_START InnerFetchStart
				// __LLBLGENPRO_USER_CODE_REGION_END

				// __LLBLGENPRO_USER_CODE_REGION_START PreFetchChecksAndCalls
				// __LLBLGENPRO_USER_CODE_REGION_END

				SD.LLBLGen.Pro.ORMSupportClasses.IDao dao = this.CreateDAOInstance();
				// The PK is written directly into the current value, bypassing change tracking, so
				// the fetch filters on it without marking the entity dirty.
				this.Fields[(int)InflatieFieldIndex.InflatieId].ForcedCurrentValueWrite(inflatieId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged by the field state after the fetch. A missing row leaves the
				// state other than Fetched, and the method returns false without throwing.
				return (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				// OnFetchComplete runs even when the DAO throws, so the fetch hooks stay paired.
				OnFetchComplete();
			}
		}
	
		// __LLBLGENPRO_USER_CODE_REGION_START CustomMethods
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion

		#endregion
	}
}
