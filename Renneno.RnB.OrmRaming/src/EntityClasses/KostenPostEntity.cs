///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.RelationClasses;

namespace Renneno.RnB.OrmRaming.EntityClasses
{
	/// <summary>Entity class which represents the entity 'KostenPost'.<br/><br/></summary>
	[Serializable]
	public class KostenPostEntity : CommonEntityBase, System.Runtime.Serialization.ISerializable, Renneno.RnB.OrmRaming.Interfaces.IKostengroepChild, Renneno.RnB.Common.Interfaces.INaam, Renneno.RnB.OrmRaming.Datataal.IMultilingualEntity, Renneno.RnB.Common.Interfaces.IEntityExtra, Renneno.RnB.Common.Interfaces.ICurrentTaal, Renneno.RnB.OrmRaming.Interfaces.IProjectGetter, Renneno.RnB.Common.Interfaces.ISortNr, Renneno.RnB.Common.Interfaces.ISaved, Renneno.RnB.Common.Interfaces.INCWResult
	{
		private Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection	_kostenPeriode;
		private bool	_alwaysFetchKostenPeriode, _alreadyFetchedKostenPeriode;
		private Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection _faseCollectionViaKostenPeriode;
		private bool	_alwaysFetchFaseCollectionViaKostenPeriode, _alreadyFetchedFaseCollectionViaKostenPeriode;
		private KostenGroepEntity _kostenGroep;
		private bool	_alwaysFetchKostenGroep, _alreadyFetchedKostenGroep, _kostenGroepReturnsNewIfNotFound;
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;

		/// <summary>Id van de oorspronkelijke entity, tijdelijk bewaard tijdens het klonen.</summary>
		public System.Guid? IdBeforeCloningTmp;

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed. </summary>
		static KostenPostEntity()
		{
			SetupCustomPropertyHashtables();
		}

        /// <summary>
        /// Event hier aanmelden om Delete Succeeded te detecteren
        /// (gebruikt in VOForm20x bij verwijderen van selectie in lijst).
        /// </summary>
        public event EventHandler DeleteSucceeded;

        /// <summary>Notifies a consumer an Audit for a delete action has been performed</summary>
        public override void OnAuditDeleteOfEntity()
        {
            // Subscribers are told before the base handling runs.
            if (DeleteSucceeded != null)
                DeleteSucceeded(this, null);

            base.OnAuditDeleteOfEntity();
        }
        /// <summary>
        /// Event hier aanmelden om FetchSucceeded te detecteren.
        /// </summary>
        public event EventHandler FetchCompleted;

        /// <summary>Notifies a consumer an Audit for a load action has been performed</summary>
        public override void OnAuditLoadOfEntity()
        {
            // Raised on every load audit, before the base handling.
            if (FetchCompleted != null)
                FetchCompleted(this, null);

            base.OnAuditLoadOfEntity();
        }

        public SettingFinancieelEntity GetSettingFinancieel()
        {
            return KostenGroep.GetSettingFinancieel();
        }

        public SettingFaseringEntity GetSettingFaseringConcreet()
        {
            return KostenGroep.GetSettingFaseringConcreet();
        }

        public override string ToString()
        {
            // Reads KostenGroep, which may lazy-load it. ToString and GetProject both need a group
            // to be set.
            return KostenGroep.GetFullName() + " > " + Naam;
        }

        /// <summary>
        /// Forces this item and every period below it to be treated as new, with all fields
        /// changed, so the next save inserts the whole tree and writes every column.
        /// </summary>
        public void MarkeerTreeAsNew()
        {
            Fields.IsDirty = true;
            IsDirty = true;
            IsNew = true;

            for (int i = 0; i < Fields.Count; i++)
                Fields[i].IsChanged = true;

            // Reading KostenPeriode here may lazy-load the periods from the database before they
            // are marked.
            for (int i = 0; i < KostenPeriode.Count; i++)
                KostenPeriode[i].MarkeerTreeAsNew();
            
            this.DoExtraMarkeerTreeAsNew();
        }

        /// <summary>
        /// Utility methode die een Clone() van de huidige Entity geeft.
        /// Let op: de relatie(s) in de Clone() moeten eveneens gewijzigd worden zodat deze 
        /// verschillend zijn van de oorspronkelijke Entity.        
        /// </summary>
        public KostenPostEntity GetClone(FaseCollection clonedFaseEntities, bool addCopySuffixToName)
        {
            // Builds a copy ready to be inserted as a new row: the copy and each of its periods
            // get fresh Guids, and all their fields are marked changed. A period that points to a
            // phase is re-pointed to the matching cloned phase in clonedFaseEntities. When
            // clonedFaseEntities is null, the periods keep their original FaseId.
            KostenPostEntity clone = new KostenPostEntity();
            // CloneAsDirty marks every field changed, so the insert writes all columns and not
            // only the ones set later. The Fields swap must come before the KostenPostId
            // assignment, or the new Guid would be overwritten by the copied one.
            clone.Fields = (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields)this.Fields.CloneAsDirty();
            clone.IsNew = true;
            // The original id is kept only for items of type Kost. UpdateClonedIdsInFormula uses
            // it to swap old ids for new ones in aggregation formulas, so only Kost items can be
            // re-pointed there.
            if (clone.KostenpostType == (int)Common.enmKostenpostType.standaardPost)
                clone.IdBeforeCloningTmp = this.KostenPostId;
            // The new key is set after IdBeforeCloningTmp has read the old one. Reversing these
            // two lines would store the clone's own new id as the "before" id.
            clone.KostenPostId = System.Guid.NewGuid();
            this.DoExtraCloningWork(clone);

            if (addCopySuffixToName)
                clone.MultilingualExtender.TekstSetNaamSuffix(" (" + Common.MUI.kopie + ")");

			for (int i = 0; i < this.KostenPeriode.Count; i++)
			{
				KostenPeriodeEntity clonedKostenPeriode = new KostenPeriodeEntity();
                clonedKostenPeriode.Fields = (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields)this.KostenPeriode[i].Fields.CloneAsDirty();
				clonedKostenPeriode.KostenPeriodeId = System.Guid.NewGuid();
                this.KostenPeriode[i].DoExtraCloningWork(clonedKostenPeriode);

                if (clonedFaseEntities != null)
                {
                    if (clonedKostenPeriode.FaseId.HasValue)
                    {
                        bool found = false;
                        // The loop does not stop at the first match, so if several cloned phases
                        // carry the same original id, the last one wins. Each match sets FaseId,
                        // which changes the value later iterations compare against.
                        foreach (FaseEntity clone2 in (clonedFaseEntities))
                        {
                            if (clone2.IdBeforeCloningTmp == clonedKostenPeriode.FaseId)
                            {
                                clonedKostenPeriode.FaseId = clone2.FaseId;
                                found = true;
                            }
                        }

                        // A period that refers to a phase with no cloned counterpart stops the
                        // whole clone with an exception. The periods already added to the clone
                        // stay in its collection.
                        if (!found)
                            throw new Exception("Fout bij klonen van " + clonedKostenPeriode.UserFriendlyTypeName + " '" + clonedKostenPeriode.Naam + "': geen gekloonde fase gevonden");
                    }
                }

                // Set after DoExtraCloningWork, so IsNew ends up true whatever that call did to
                // the flag.
                clonedKostenPeriode.IsNew = true;
				// Re-parents the period to the clone. Without this it would still carry the source
				// item's KostenPostId from the cloned fields.
				clonedKostenPeriode.KostenPostId = clone.KostenPostId;
				clone.KostenPeriode.Add(clonedKostenPeriode);
			}
			
			return clone;
        }

        /// <summary>
        /// Only valid on an aggregation item; any other type throws. Each period's formula text has
        /// every sibling's old Guid string replaced by its new one. For example, with old id a1b2…
        /// and new id c3d4…, the formula "[a1b2…]+10" becomes "[c3d4…]+10". Call this only after
        /// all siblings have been cloned, so their IdBeforeCloningTmp and new KostenPostId are both
        /// set.
        /// </summary>
        public void UpdateClonedIdsInFormula()
        {
            if (KostenpostType != (int)Common.enmKostenpostType.aggregatiePost)
                throw new Exception();

            foreach (KostenPeriodeEntity kostenPeriode in KostenPeriode)
            {
                foreach (Renneno.RnB.OrmRaming.EntityClasses.KostenPostEntity clonedKostenpost in KostenGroep.KostenPost.GetKostenpostenVoorAggregatie())
                {
                    // When IdBeforeCloningTmp is null, ToString gives an empty string. The Replace
                    // call fails with an empty search string, so every item returned for
                    // aggregation must have been cloned as type Kost.
                    kostenPeriode.AggregatieFormule = kostenPeriode.AggregatieFormule.Replace(clonedKostenpost.IdBeforeCloningTmp.ToString(), clonedKostenpost.KostenPostId.ToString());
                }
            }
        }
   
        /// <summary>Initializes a new instance of the <see cref="KostenPostEntity"/> class.</summary>
		public KostenPostEntity()
		{
			InitClassEmpty(null);
		}

		/// <summary> Initializes a new instance of the <see cref="KostenPostEntity"/> class.</summary>
		/// <param name="kostenPostId">PK value for KostenPost which data should be fetched into this KostenPost object</param>
		public KostenPostEntity(System.Guid kostenPostId)
		{
			InitClassFetch(kostenPostId, null, null);
		}

		/// <summary>Initializes a new instance of the <see cref="KostenPostEntity"/> class.</summary>
		/// <param name="kostenPostId">PK value for KostenPost which data should be fetched into this KostenPost object</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetching</param>
		public KostenPostEntity(System.Guid kostenPostId, IPrefetchPath prefetchPathToUse)
		{
			InitClassFetch(kostenPostId, null, prefetchPathToUse);
		}

		/// <summary>Initializes a new instance of the <see cref="KostenPostEntity"/> class.</summary>
		/// <param name="kostenPostId">PK value for KostenPost which data should be fetched into this KostenPost object</param>
		/// <param name="validator">The custom validator object for this KostenPostEntity</param>
		public KostenPostEntity(System.Guid kostenPostId, IValidator validator)
		{
			InitClassFetch(kostenPostId, validator, null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="KostenPostEntity"/> class.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> object to which to serialize the data.</param>
		/// <param name="context">The context for the serialization operation.</param>
		/// <exception cref="System.ArgumentNullException">If <i>info</i> is empty.</exception>
		/// <exception cref="System.Runtime.Serialization.SerializationException">If the type this object should deserialize into mismatches with the serialized type.</exception>
		protected KostenPostEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_kostenPeriode = (Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection)info.GetValue("_kostenPeriode", typeof(Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection));
			_alwaysFetchKostenPeriode = info.GetBoolean("_alwaysFetchKostenPeriode");
			_alreadyFetchedKostenPeriode = info.GetBoolean("_alreadyFetchedKostenPeriode");
			_faseCollectionViaKostenPeriode = (Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection)info.GetValue("_faseCollectionViaKostenPeriode", typeof(Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection));
			_alwaysFetchFaseCollectionViaKostenPeriode = info.GetBoolean("_alwaysFetchFaseCollectionViaKostenPeriode");
			_alreadyFetchedFaseCollectionViaKostenPeriode = info.GetBoolean("_alreadyFetchedFaseCollectionViaKostenPeriode");
			_kostenGroep = (KostenGroepEntity)info.GetValue("_kostenGroep", typeof(KostenGroepEntity));
			// Event subscriptions are not serialized, so the group's AfterSave handler is attached
			// again after deserializing.
			if(_kostenGroep!=null)
			{
				_kostenGroep.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_kostenGroepReturnsNewIfNotFound = info.GetBoolean("_kostenGroepReturnsNewIfNotFound");
			_alwaysFetchKostenGroep = info.GetBoolean("_alwaysFetchKostenGroep");
			_alreadyFetchedKostenGroep = info.GetBoolean("_alreadyFetchedKostenGroep");
			
			
			
			FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());


		}

		/// <summary>Performs the desync setup when a FK field has been changed. The entity referenced based on the FK field is de-sync'ed.</summary>
		/// <param name="fieldIndex">Index of the field which was changed.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			switch((KostenPostFieldIndex)fieldIndex)
			{
				case KostenPostFieldIndex.KostenGroepId:
					// A changed KostenGroepId detaches the loaded group and clears the loaded
					// flag, so the next access fetches the group that matches the new key.
					DesetupSyncKostenGroep(true, false);
					_alreadyFetchedKostenGroep = false;
					break;
				default:
					base.PerformDesyncSetupFKFieldChange(fieldIndex);
					break;
			}
		}
		
		/// <summary>Gets the inheritance info provider instance of the project this entity instance is located in.</summary>
		/// <returns>Inheritance info provider instance of the project this entity instance is located in.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary> Performs post-ReadXml tasks. </summary>		
		protected override void PostReadXmlFixups()
		{
			// After reading XML, an empty collection counts as not fetched, so the next access
			// queries the database.
			_alreadyFetchedKostenPeriode = (_kostenPeriode.Count > 0);
			_alreadyFetchedFaseCollectionViaKostenPeriode = (_faseCollectionViaKostenPeriode.Count > 0);
			_alreadyFetchedKostenGroep = (_kostenGroep != null);
		}
		
		/// <summary> Gets the relations the entity with the specified field name participates in.</summary>
		/// <returns>A RelationCollection with 0 or more relations which indicate a relation the entity with the specified field name participates in</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}
		
		/// <summary> Gets the relations the entity with the specified field name participates in.</summary>
		/// <param name="fieldName">Name of the field of which the relations to get.</param>
		/// <returns>A RelationCollection with 0 or more relations which indicate a relation the entity with the specified field name participates in</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			switch(fieldName) 
			{
				case "KostenGroep":
					toReturn.Add(KostenPostEntity.Relations.KostenGroepEntityUsingKostenGroepId);
					break;
				case "KostenPeriode":
					toReturn.Add(KostenPostEntity.Relations.KostenPeriodeEntityUsingKostenPostId);
					break;
				case "FaseCollectionViaKostenPeriode":
					toReturn.Add(KostenPostEntity.Relations.KostenPeriodeEntityUsingKostenPostId, "KostenPostEntity__", "KostenPeriode_", JoinHint.None);
					toReturn.Add(KostenPeriodeEntity.Relations.FaseEntityUsingFaseId, "KostenPeriode_", string.Empty, JoinHint.None);
					break;
				default:
					break;
			}
			return toReturn;
		}

		/// <summary> ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The <see cref="SerializationInfo"/> to populate with data.</param>
		/// <param name="context">The destination (see <see cref="StreamingContext"/>) for this serialization.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Related data of an entity marked for deletion is written as null, so it is not
			// carried into the serialized copy.
			info.AddValue("_kostenPeriode", (!this.MarkedForDeletion?_kostenPeriode:null));
			info.AddValue("_alwaysFetchKostenPeriode", _alwaysFetchKostenPeriode);
			info.AddValue("_alreadyFetchedKostenPeriode", _alreadyFetchedKostenPeriode);
			info.AddValue("_faseCollectionViaKostenPeriode", (!this.MarkedForDeletion?_faseCollectionViaKostenPeriode:null));
			info.AddValue("_alwaysFetchFaseCollectionViaKostenPeriode", _alwaysFetchFaseCollectionViaKostenPeriode);
			info.AddValue("_alreadyFetchedFaseCollectionViaKostenPeriode", _alreadyFetchedFaseCollectionViaKostenPeriode);
			info.AddValue("_kostenGroep", (!this.MarkedForDeletion?_kostenGroep:null));
			info.AddValue("_kostenGroepReturnsNewIfNotFound", _kostenGroepReturnsNewIfNotFound);
			info.AddValue("_alwaysFetchKostenGroep", _alwaysFetchKostenGroep);
			info.AddValue("_alreadyFetchedKostenGroep", _alreadyFetchedKostenGroep);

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
				case "KostenGroep":
					_alreadyFetchedKostenGroep = true;
					this.KostenGroep = (KostenGroepEntity)entity;
					break;
				case "KostenPeriode":
					_alreadyFetchedKostenPeriode = true;
					if(entity!=null)
					{
						this.KostenPeriode.Add((KostenPeriodeEntity)entity);
					}
					break;
				case "FaseCollectionViaKostenPeriode":
					_alreadyFetchedFaseCollectionViaKostenPeriode = true;
					if(entity!=null)
					{
						this.FaseCollectionViaKostenPeriode.Add((FaseEntity)entity);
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
				case "KostenGroep":
					SetupSyncKostenGroep(relatedEntity);
					break;
				case "KostenPeriode":
					_kostenPeriode.Add((KostenPeriodeEntity)relatedEntity);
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
				case "KostenGroep":
					DesetupSyncKostenGroep(false, true);
					break;
				case "KostenPeriode":
					base.PerformRelatedEntityRemoval(_kostenPeriode, relatedEntity, signalRelatedEntityManyToOne);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities referenced which have to be stored BEFORE this entity gets saved (because
		/// this entity references those entities in <br/><br/>-FK fields in the same transaction) The entities returned in the list are saved first in the order as found
		/// in the list and then the save of this entity is performed.</summary>
		/// <remarks>Is only called when the FK fields with referenced entities are dirty</remarks>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a list of all entities referenced which have to be saved AFTER this entity gets saved (because the referenced entities
		/// have this entity in their FK fields. The entities returned in the list are saved AFTER this entity is saved, in the order as found
		/// in the list.<br/><br/>
		/// The entities returned are the ones with FK fields pointing to this entity, with the referential constraint 'ON DELETE' set to either
		/// 'SET NULL' or 'CASCADE' are included in the list returned. </summary>
		/// <remarks>Is only called when the PK fields are dirty</remarks> 
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			// The group is returned as a related entity to be saved after this one.
			if(_kostenGroep!=null)
			{
				toReturn.Add(_kostenGroep);
			}

			return toReturn;
		}
		
		/// <summary>Gets a list of all entity collections stored as member variables in this entity (any type
		/// of relation qualifies). </summary>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			toReturn.Add(_kostenPeriode);
			return toReturn;
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenPostId">PK value for KostenPost which data should be fetched into this KostenPost object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenPostId)
		{
			return FetchUsingPK(kostenPostId, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenPostId">PK value for KostenPost which data should be fetched into this KostenPost object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenPostId, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(kostenPostId, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenPostId">PK value for KostenPost which data should be fetched into this KostenPost object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenPostId, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(kostenPostId, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="kostenPostId">PK value for KostenPost which data should be fetched into this KostenPost object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.Guid kostenPostId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(kostenPostId, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.KostenPostId, null, null, null);
		}

		/// <summary> Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if that field was NULL in the persistent storage</param>
		/// <returns>true if the field with the passed in index was NULL in the persistent storage, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(KostenPostFieldIndex fieldIndex)
		{
			return base.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">Index of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(KostenPostFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets all relations of this entity, as well as the relations of entities targeted by this entity, that are not of the type 'many-to-one'. Multiple instances of relation objects can be present</summary>
		/// <returns>A List with IEntityRelation objects, ready to be used in concatenated prefetch paths.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new KostenPostRelations().GetAllRelations();
		}


		/// <summary> Retrieves in the current instance all related entities of type 'KostenPeriodeEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of this collection and will refetch all entities from the persistent storage</param>
		/// <returns>Collection containing related entities</returns>
		/// <remarks>Truncates the current set of related entities and adds them to the cache. To subscribe to the events which are raised when related entities are added, use the
		/// corresponding eventhandler in EventCoreHookUp </remarks>
		public Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection GetMultiKostenPeriode(bool forceFetch)
		{
			return GetMultiKostenPeriode(forceFetch, _kostenPeriode.EntityFactoryToUse, null);
		}
		
		/// <summary> Retrieves in the current instance all related entities of type 'KostenPeriodeEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of this collection and will refetch all entities from the persistent storage</param>
		/// <param name="filter">Extra filter to limit the resultset. See Remarks.</param>
		/// <returns>Collection containing related entities</returns>
		/// <remarks>Truncates the current set of related entities and adds them to the cache. To subscribe to the events which are raised when related entities are added, use the
		/// corresponding eventhandler in EventCoreHookUp</remarks>
		public Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection GetMultiKostenPeriode(bool forceFetch, IPredicateExpression filter)
		{
			return GetMultiKostenPeriode(forceFetch, _kostenPeriode.EntityFactoryToUse, filter);
		}

		/// <summary> Retrieves in the current instance all related entities of type 'KostenPeriodeEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of this collection and will refetch all entities from the persistent storage</param>
		/// <param name="entityFactoryToUse">Factory to use for instantiating the entities in this collection.</param>
		/// <returns>Collection containing related entities</returns>
		/// <remarks>Truncates the current set of related entities and adds them to the cache. To subscribe to the events which are raised when related entities are added, use the
		/// corresponding eventhandler in EventCoreHookUp
		/// </remarks>
		public Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection GetMultiKostenPeriode(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			return GetMultiKostenPeriode(forceFetch, entityFactoryToUse, null);
		}
				
		/// <summary> Retrieves in the current instance all related entities of type 'KostenPeriodeEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of this collection and will refetch all entities from the persistent storage</param>
		/// <param name="filter">Extra filter to limit the resultset. See Remarks.</param>
		/// <param name="entityFactoryToUse">Factory to use for instantiating the entities in this collection.</param>
		/// <returns>Collection containing related entities</returns>
		/// <remarks>Truncates the current set of related entities and adds them to the cache. To subscribe to the events which are raised when related entities are added, use the
		/// corresponding eventhandler in EventCoreHookUp</remarks>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection GetMultiKostenPeriode(bool forceFetch, IEntityFactory entityFactoryToUse, IPredicateExpression filter)
		{ 
			// With forceFetch false, SuppressClearInGetMulti keeps items already in the
			// collection, such as unsaved periods, and adds the fetched ones. The flag is reset
			// afterwards so later fetches clear as normal.
			if( ( !_alreadyFetchedKostenPeriode || forceFetch || _alwaysFetchKostenPeriode) && !base.InDesignMode && !IsSerializing && !IsDeserializing)
			{
				// Enlists the collection in this entity's transaction so the fetch reads within
				// it.
				if(ParticipatesInTransaction && !_kostenPeriode.ParticipatesInTransaction)
				{
					base.Transaction.Add(_kostenPeriode);
				}
				
				_kostenPeriode.SuppressClearInGetMulti=!forceFetch;
                if (entityFactoryToUse != null)
                {
                    _kostenPeriode.EntityFactoryToUse = entityFactoryToUse;
                }
				_kostenPeriode.GetMultiManyToOne(null, this, filter);
				_kostenPeriode.SuppressClearInGetMulti=false;

				_alreadyFetchedKostenPeriode = true;
			}
			return _kostenPeriode;
		}

		/// <summary> Sets the collection parameters for the collection for 'KostenPeriode'. These settings will be taken into account
		/// when the property KostenPeriode is requested or GetMultiKostenPeriode is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the items to return. This could be an empty set.</param>
		public virtual void SetCollectionParametersKostenPeriode(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_kostenPeriode.SortClauses = sortClauses;
			_kostenPeriode.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}
		/// <summary> Retrieves in the current instance all related entities of type 'FaseEntity' using a relation of type 'm:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of this collection and will refetch all entities from the persistent storage</param>
		/// <returns>Collection containing related entities</returns>
		/// <remarks>Truncates the current set of related entities and adds them to the cache. To subscribe to the events which are raised when related entities are added, use the
		/// corresponding eventhandler in EventCoreHookUp</remarks>
		public Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection GetMultiFaseCollectionViaKostenPeriode(bool forceFetch)
		{
			return GetMultiFaseCollectionViaKostenPeriode(forceFetch, _faseCollectionViaKostenPeriode.EntityFactoryToUse);
		}

		/// <summary> Retrieves in the current instance all related entities of type 'FaseEntity' using a relation of type 'm:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities of this collection and will refetch all entities from the persistent storage</param>
		/// <param name="entityFactoryToUse">Factory to use for instantiating the entities in this collection.</param>
		/// <returns>Collection containing related entities</returns>
		/// <remarks>Truncates the current set of related entities and adds them to the cache. To subscribe to the events which are raised when related entities are added, use the
		/// corresponding eventhandler in EventCoreHookUp</remarks>
		public Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection GetMultiFaseCollectionViaKostenPeriode(bool forceFetch, IEntityFactory entityFactoryToUse)
		{
			if( ( !_alreadyFetchedFaseCollectionViaKostenPeriode || forceFetch || _alwaysFetchFaseCollectionViaKostenPeriode) && !base.InDesignMode && !IsSerializing && !IsDeserializing)
			{
				if(base.ParticipatesInTransaction && !_faseCollectionViaKostenPeriode.ParticipatesInTransaction)
				{
					base.Transaction.Add(_faseCollectionViaKostenPeriode);
				}
				IPredicateExpression filter = new PredicateExpression();
				// Filters on this item's key through the alias used by
				// GetRelationsForField("FaseCollectionViaKostenPeriode"). The alias strings must
				// stay the same in both places.
				filter.Add(new FieldCompareValuePredicate(Renneno.RnB.OrmRaming.HelperClasses.KostenPostFields.KostenPostId, ComparisonOperator.Equal, this.KostenPostId, "KostenPostEntity__"));

				_faseCollectionViaKostenPeriode.SuppressClearInGetMulti=!forceFetch;
                if (entityFactoryToUse != null)
                {
                    _faseCollectionViaKostenPeriode.EntityFactoryToUse = entityFactoryToUse;
                }
				_faseCollectionViaKostenPeriode.GetMulti(filter, GetRelationsForField("FaseCollectionViaKostenPeriode"));
				_faseCollectionViaKostenPeriode.SuppressClearInGetMulti=false;
				_alreadyFetchedFaseCollectionViaKostenPeriode = true;
			}
			return _faseCollectionViaKostenPeriode;
		}

		/// <summary> Sets the collection parameters for the collection for 'FaseCollectionViaKostenPeriode'. These settings will be taken into account
		/// when the property FaseCollectionViaKostenPeriode is requested or GetMultiFaseCollectionViaKostenPeriode is called.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the items to return. This could be an empty set.</param>
		public virtual void SetCollectionParametersFaseCollectionViaKostenPeriode(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			_faseCollectionViaKostenPeriode.SortClauses = sortClauses;
			_faseCollectionViaKostenPeriode.MaxNumberOfItemsToReturn = maxNumberOfItemsToReturn;
		}
		
		/// <summary> Retrieves the related entity of type 'KostenGroepEntity', using a relation of type 'n:1'</summary>
		/// <returns>A fetched entity of type 'KostenGroepEntity' which is related to this entity.</returns>
		public KostenGroepEntity GetSingleKostenGroep()
		{
			return GetSingleKostenGroep(false);
		}

		/// <summary> Retrieves the related entity of type 'KostenGroepEntity', using a relation of type 'n:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity and will refetch the entity from the persistent storage</param>
		/// <returns>A fetched entity of type 'KostenGroepEntity' which is related to this entity.</returns>
		/// <remarks>Retrieves the related entity using a relation of type 'n:1', and implements the Identity Map pattern. That is, if the related entity is already in memory, that instance
		/// is returned and not a new object.</remarks>
		public virtual KostenGroepEntity GetSingleKostenGroep(bool forceFetch)
		{
			// Loads the group only when it is not yet loaded, or on request, and never while
			// serializing, deserializing or in design mode.
			if( ( !_alreadyFetchedKostenGroep || forceFetch || _alwaysFetchKostenGroep) && !base.InDesignMode && !IsSerializing && !IsDeserializing)
			{
				bool performLazyLoading = base.CheckIfLazyLoadingShouldOccur(KostenPostEntity.Relations.KostenGroepEntityUsingKostenGroepId);
				KostenGroepEntity newEntity = new KostenGroepEntity();
                if(base.ParticipatesInTransaction)
                {
					base.Transaction.Add(newEntity);
				}
				bool fetchResult = false;
				if(performLazyLoading)
				{
					fetchResult = newEntity.FetchUsingPK(this.KostenGroepId);
				}
				if(fetchResult)
				{
					// found. If a context is available, ask it to return the same instance as is found in the context, otherwise, use the found instance.
					if(ActiveContext != null)
					{
						// Uses the instance already held in the context, so one row maps to one
						// object.
						newEntity = (KostenGroepEntity)ActiveContext.Get(newEntity);
					}
					KostenGroep = newEntity;
				}
				else
				{
					// When not found and ReturnsNewIfNotFound is true (the default), an empty new
					// group is assigned. Without lazy loading this happens only if no group was
					// set yet, so an existing one is not replaced.
					if (_kostenGroepReturnsNewIfNotFound)
					{
						// No Lazy loading, so newEntity wasn't saved when it didn't exist on db
						if (performLazyLoading || (!performLazyLoading && this._kostenGroep == null))
						{
							KostenGroep = newEntity;
						}
					}
					else
					{
						KostenGroep = null;
					}
				}
				// Stays false when not found, so the next access tries the database again.
				_alreadyFetchedKostenGroep = fetchResult;
                // A new entity that was not found is taken back out of the transaction, so it is
                // not saved with it.
                if(base.ParticipatesInTransaction && !fetchResult)
                {
					base.Transaction.Remove(newEntity);
				}
			}
			return _kostenGroep; 
		}


		
		/// <summary>Adds the internals to the context.</summary>
		protected override void AddInternalsToContext()
		{
			_kostenPeriode.ActiveContext = base.ActiveContext;
			_faseCollectionViaKostenPeriode.ActiveContext = base.ActiveContext;
			if(_kostenGroep!=null)
			{
				_kostenGroep.ActiveContext = base.ActiveContext;
			}
		}
		
		/// <summary>Protected Insert override, to control the execution of our extra event connection actions</summary>
		protected override bool InsertEntity()
		{
			IDao dao = CreateDAOInstance();
			return ((Renneno.RnB.OrmRaming.DaoClasses.KostenPostDAO)dao).AddNew(this.Fields, this.Transaction);
		}
		
		/// <summary>Protected Update override, to control the execution of our extra event connection actions</summary>
		protected override bool UpdateEntity()
		{
			IDao dao  = CreateDAOInstance();
			return ((Renneno.RnB.OrmRaming.DaoClasses.KostenPostDAO)dao).UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary> Updates this existing entity in the database.</summary>
		/// <param name="updateRestriction">The predicate to use as the additional filter for the predicate to use in the WHERE clause of the update</param>
		/// <returns>true if succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			IDao dao = CreateDAOInstance();
			return ((Renneno.RnB.OrmRaming.DaoClasses.KostenPostDAO)dao).UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}
		
		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">The validator object for this KostenPostEntity</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			this.Fields = CreateFields();
			this.IsNew = true;
			
			this.Validator = validatorToUse;
			InitClassMembers();
	
			OnInitialized();
		}

		/// <summary>Initializes the class for entity creation.</summary>
		/// <returns>Created entity fields object.</returns>
		protected virtual IEntityFields CreateFields()
		{
			return Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(Renneno.RnB.OrmRaming.EntityType.KostenPostEntity);
		}

		/// <summary>Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}

        /// <summary>Creates the type default value provider.</summary>
        protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
        {
            return new Renneno.RnB.OrmRaming.HelperClasses.TypeDefaultValue();
        }

		/// <summary>Gets all related data objects, stored by name. The name is the field name mapped onto the relation for that particular data element.</summary>
		/// <returns>Dictionary with per name the related referenced data element, which can be an entity collection or an entity or null</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			toReturn.Add("KostenGroep", _kostenGroep);
			toReturn.Add("KostenPeriode", _kostenPeriode);
			toReturn.Add("FaseCollectionViaKostenPeriode", _faseCollectionViaKostenPeriode);
			return toReturn;
		}
		
		/// <summary>Initializes this entity instance with the specified properties</summary>
		/// <param name="kostenPostId">PK value for KostenPost which data should be fetched into this KostenPost object.</param>
		/// <param name="validator">The validator object for this KostenPostEntity.</param>
		/// <param name="prefetchPathToUse">The prefetch path to use.</param>
		protected virtual void InitClassFetch(System.Guid kostenPostId, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			// Fields are created after InitClassMembers here, unlike in InitClassEmpty. Fetch
			// needs both in place.
			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(kostenPostId, prefetchPathToUse, null, null); 
			// A key that is not found leaves the entity as a new one, carrying that key.
			this.IsNew = !wasSuccesful;
	
			OnInitialized();
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{

			_kostenPeriode = new Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection(new KostenPeriodeEntityFactory());
			_kostenPeriode.SetContainingEntityInfo(this, "KostenPost");
			_alwaysFetchKostenPeriode = false;
			_alreadyFetchedKostenPeriode = false;

			_faseCollectionViaKostenPeriode = new Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection(new FaseEntityFactory());
			_alwaysFetchFaseCollectionViaKostenPeriode = false;
			_alreadyFetchedFaseCollectionViaKostenPeriode = false;

			_kostenGroep = null;
			// By default a missing group gives a new empty instance rather than null.
			_kostenGroepReturnsNewIfNotFound = true;
			_alwaysFetchKostenGroep = false;
			_alreadyFetchedKostenGroep = false;
	
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}

		/// <summary>Initializes the hashtables for the entity type and entity field custom properties. </summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KostenPostId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KostenGroepId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("IsGefaseerd", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("SortNr", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("KostenpostType", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Ncwinvoer", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Samenloop", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Saved", fieldHashtable);
		}

		/// <summary> Removes the sync logic for member _kostenGroep</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		/// <param name="resetFKFields">if set to true it will also reset the FK fields pointing to the related entity</param>
		private void DesetupSyncKostenGroep(bool signalRelatedEntity, bool resetFKFields)
		{
			base.PerformDesetupSyncRelatedEntity( _kostenGroep, new PropertyChangedEventHandler( OnKostenGroepPropertyChanged ), "KostenGroep", KostenPostEntity.Relations.KostenGroepEntityUsingKostenGroepId, true, signalRelatedEntity, "KostenPost", resetFKFields, new int[] { (int)KostenPostFieldIndex.KostenGroepId } );		
			_kostenGroep = null;
		}
		
		/// <summary> setups the sync logic for member _kostenGroep</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncKostenGroep(IEntity relatedEntity)
		{
			// Re-linking the same instance is skipped, so the sync handlers are not attached
			// twice.
			if(_kostenGroep!=relatedEntity)
			{		
				DesetupSyncKostenGroep(true, true);
				_kostenGroep = (KostenGroepEntity)relatedEntity;
				base.PerformSetupSyncRelatedEntity( _kostenGroep, new PropertyChangedEventHandler( OnKostenGroepPropertyChanged ), "KostenGroep", KostenPostEntity.Relations.KostenGroepEntityUsingKostenGroepId, true, ref _alreadyFetchedKostenGroep, new string[] {  } );
			}
		}

		/// <summary>Handles property change events of properties in a related entity.</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnKostenGroepPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			switch( e.PropertyName )
			{
				default:
					break;
			}
		}

		/// <summary>Fetches the entity from the persistent storage. Fetch is Template Method: it calls virtual void PerformFetch(contextToUse, excludedIncludedFields) as the method which is called after all execution setup
		/// is done.</summary>
		/// <param name="kostenPostId">PK value for KostenPost which data should be fetched into this KostenPost object.</param>
		/// <param name="prefetchPathToUse">The prefetch path to use.</param>
		/// <param name="contextToUse">Context to use for fetch</param>
		/// <param name="excludedIncludedFields">Field list to exclude/include during fetch. Ignored if null.</param>
		private bool Fetch(System.Guid kostenPostId, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				// The key is written directly into the field before fetching. Success is judged
				// only by the resulting state being Fetched, so a missing row returns false
				// without an exception.
				this.Fields[(int)KostenPostFieldIndex.KostenPostId].ForcedCurrentValueWrite(kostenPostId);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched);
			}
			finally
			{
				// In finally so the completion hook runs even when the fetch throws.
				OnFetchComplete();
			}
		}
		/// <summary>Creates the DAO instance for this type</summary>
		/// <returns></returns>
		protected override IDao CreateDAOInstance()
		{
			return Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateKostenPostDAO(); 
		}
		
		/// <summary>Creates a new instance of the factory related to this entity</summary>
		/// <returns></returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new Renneno.RnB.OrmRaming.FactoryClasses.KostenPostEntityFactory(); 
		}

		#region Class Property Declarations
		/// <summary> The relations object holding all relations of this entity with other entity classes.</summary>
		public static KostenPostRelations Relations
		{
			get	{ return new KostenPostRelations(); }
		}
		
		/// <summary> The custom properties for this entity type.</summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'KostenPeriode' 
		/// for this entity. Add the object returned by this property to an existing PrefetchPath instance.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathKostenPeriode
		{
			get { return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection(), (IEntityRelation)GetRelationsForField("KostenPeriode")[0], (int)Renneno.RnB.OrmRaming.EntityType.KostenPostEntity, (int)Renneno.RnB.OrmRaming.EntityType.KostenPeriodeEntity, 0, null, null, null, "KostenPeriode", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany); }
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'Fase'
		/// for this entity. Add the object returned by this property to an existing PrefetchPath instance.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathFaseCollectionViaKostenPeriode
		{
			get
			{
				IEntityRelation intermediateRelation = KostenPostEntity.Relations.KostenPeriodeEntityUsingKostenPostId;
				intermediateRelation.SetAliases(string.Empty, "KostenPeriode_");
				return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection(), intermediateRelation,	(int)Renneno.RnB.OrmRaming.EntityType.KostenPostEntity, (int)Renneno.RnB.OrmRaming.EntityType.FaseEntity, 0, null, null, GetRelationsForField("FaseCollectionViaKostenPeriode"), "FaseCollectionViaKostenPeriode", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToMany);
			}
		}

		/// <summary> Creates a new PrefetchPathElement object which contains all the information to prefetch the related entities of type 'KostenGroep'
		/// for this entity. Add the object returned by this property to an existing PrefetchPath instance.</summary>
		/// <returns>Ready to use IPrefetchPathElement implementation.</returns>
		public static IPrefetchPathElement PrefetchPathKostenGroep
		{
			get { return new PrefetchPathElement(new Renneno.RnB.OrmRaming.CollectionClasses.KostenGroepCollection(), (IEntityRelation)GetRelationsForField("KostenGroep")[0], (int)Renneno.RnB.OrmRaming.EntityType.KostenPostEntity, (int)Renneno.RnB.OrmRaming.EntityType.KostenGroepEntity, 0, null, null, null, "KostenGroep", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Returns the full name for this entity, which is important for the DAO to find persistence info for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "KostenPostEntity";}
		}

		/// <summary>Gets / sets all of the entity's CustomProperties as a Dictionary of string, where the key is the name of the custom property and its value the value of the custom property. The propertyvalue is the string representation of the value of the custom property.</summary>
		/// <remarks>See the concept of CustomProperties in the LLBLGen Pro manual for usage and implementation.</remarks>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}

		/// <summary> The custom properties for the fields of this entity type. The returned Hashtable contains per fieldname a hashtable of name-value pairs. </summary>
		/// <remarks>The data returned from this property should be considered read-only: it is not thread safe to alter this data at runtime.</remarks>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets / sets all of the field's custom properties.</summary>
		/// <remarks>See the concept of CustomProperties in the LLBLGen Pro manual for usage and implementation.</remarks>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary> The KostenPostId property of the Entity KostenPost<br/><br/></summary>
		public virtual System.Guid KostenPostId
		{
			get { return (System.Guid)GetValue((int)KostenPostFieldIndex.KostenPostId, true); }
			set	{ SetValue((int)KostenPostFieldIndex.KostenPostId, value, true); }
		}

		/// <summary> The KostenGroepId property of the Entity KostenPost<br/><br/></summary>
		public virtual System.Guid KostenGroepId
		{
			get { return (System.Guid)GetValue((int)KostenPostFieldIndex.KostenGroepId, true); }
			set	{ SetValue((int)KostenPostFieldIndex.KostenGroepId, value, true); }
		}

		/// <summary> The IsGefaseerd property of the Entity KostenPost<br/><br/></summary>
		public virtual System.Boolean IsGefaseerd
		{
			get { return (System.Boolean)GetValue((int)KostenPostFieldIndex.IsGefaseerd, true); }
			set	{ SetValue((int)KostenPostFieldIndex.IsGefaseerd, value, true); }
		}

		/// <summary> The SortNr property of the Entity KostenPost<br/><br/></summary>
		public virtual System.Int32 SortNr
		{
			get { return (System.Int32)GetValue((int)KostenPostFieldIndex.SortNr, true); }
			set	{ SetValue((int)KostenPostFieldIndex.SortNr, value, true); }
		}

		/// <summary> The KostenpostType property of the Entity KostenPost<br/><br/></summary>
		public virtual System.Int32 KostenpostType
		{
			get { return (System.Int32)GetValue((int)KostenPostFieldIndex.KostenpostType, true); }
			set	{ SetValue((int)KostenPostFieldIndex.KostenpostType, value, true); }
		}

		/// <summary> The Ncwinvoer property of the Entity KostenPost<br/><br/></summary>
		public virtual Nullable<System.Decimal> Ncwinvoer
		{
			get { return (Nullable<System.Decimal>)GetValue((int)KostenPostFieldIndex.Ncwinvoer, false); }
			set	{ SetValue((int)KostenPostFieldIndex.Ncwinvoer, value, true); }
		}

		/// <summary> The Samenloop property of the Entity KostenPost<br/><br/></summary>
		public virtual System.Single Samenloop
		{
			get { return (System.Single)GetValue((int)KostenPostFieldIndex.Samenloop, true); }
			set	{ SetValue((int)KostenPostFieldIndex.Samenloop, value, true); }
		}

		/// <summary> The Saved property of the Entity KostenPost<br/><br/></summary>
		public virtual System.DateTime Saved
		{
			get { return (System.DateTime)GetValue((int)KostenPostFieldIndex.Saved, true); }
			set	{ SetValue((int)KostenPostFieldIndex.Saved, value, true); }
		}

		/// <summary> Retrieves all related entities of type 'KostenPeriodeEntity' using a relation of type '1:n'.</summary>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection KostenPeriode
		{
			get	{ return GetMultiKostenPeriode(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for KostenPeriode. When set to true, KostenPeriode is always refetched from the 
		/// persistent storage. When set to false, the data is only fetched the first time KostenPeriode is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchKostenPeriode
		{
			get	{ return _alwaysFetchKostenPeriode; }
			set	{ _alwaysFetchKostenPeriode = value; }	
		}
				
		/// <summary>Gets / Sets the lazy loading flag if the property KostenPeriode already has been fetched. Setting this property to false when KostenPeriode has been fetched
		/// will clear the KostenPeriode collection well. Setting this property to true while KostenPeriode hasn't been fetched disables lazy loading for KostenPeriode</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKostenPeriode
		{
			get { return _alreadyFetchedKostenPeriode;}
			set 
			{
				// Resetting the flag on a loaded collection empties it, so its unsaved changes are
				// lost.
				if(_alreadyFetchedKostenPeriode && !value && (_kostenPeriode != null))
				{
					_kostenPeriode.Clear();
				}
				_alreadyFetchedKostenPeriode = value;
			}
		}

		/// <summary> Retrieves all related entities of type 'FaseEntity' using a relation of type 'm:n'.</summary>
		public virtual Renneno.RnB.OrmRaming.CollectionClasses.FaseCollection FaseCollectionViaKostenPeriode
		{
			get { return GetMultiFaseCollectionViaKostenPeriode(false); }
		}

		/// <summary> Gets / sets the lazy loading flag for FaseCollectionViaKostenPeriode. When set to true, FaseCollectionViaKostenPeriode is always refetched from the 
		/// persistent storage. When set to false, the data is only fetched the first time FaseCollectionViaKostenPeriode is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchFaseCollectionViaKostenPeriode
		{
			get	{ return _alwaysFetchFaseCollectionViaKostenPeriode; }
			set	{ _alwaysFetchFaseCollectionViaKostenPeriode = value; }
		}
				
		/// <summary>Gets / Sets the lazy loading flag if the property FaseCollectionViaKostenPeriode already has been fetched. Setting this property to false when FaseCollectionViaKostenPeriode has been fetched
		/// will clear the FaseCollectionViaKostenPeriode collection well. Setting this property to true while FaseCollectionViaKostenPeriode hasn't been fetched disables lazy loading for FaseCollectionViaKostenPeriode</summary>
		[Browsable(false)]
		public bool AlreadyFetchedFaseCollectionViaKostenPeriode
		{
			get { return _alreadyFetchedFaseCollectionViaKostenPeriode;}
			set 
			{
				if(_alreadyFetchedFaseCollectionViaKostenPeriode && !value && (_faseCollectionViaKostenPeriode != null))
				{
					_faseCollectionViaKostenPeriode.Clear();
				}
				_alreadyFetchedFaseCollectionViaKostenPeriode = value;
			}
		}

		/// <summary> Gets / sets related entity of type 'KostenGroepEntity'. This property is not visible in databound grids.
		/// Setting this property to a new object will make the load-on-demand feature to stop fetching data from the database, until you set this
		/// property to null. Setting this property to an entity will make sure that FK-PK relations are synchronized when appropriate.</summary>
		[Browsable(false)]
		public virtual KostenGroepEntity KostenGroep
		{
			get	{ return GetSingleKostenGroep(false); }
			set 
			{ 
				// While deserializing, the group is linked directly without notifying the other
				// side.
				if(this.IsDeserializing)
				{
					SetupSyncKostenGroep(value);
				}
				else
				{
					if(value==null)
					{
						if(_kostenGroep != null)
						{
							_kostenGroep.UnsetRelatedEntity(this, "KostenPost");
						}
					}
					else
					{
						// Assigning the group that is already set does nothing. Any other group is
						// linked through the group's own SetRelatedEntity.
						if(_kostenGroep!=value)
						{
							((IEntity)value).SetRelatedEntity(this, "KostenPost");
						}
					}
				}
			}
		}

		/// <summary> Gets / sets the lazy loading flag for KostenGroep. When set to true, KostenGroep is always refetched from the 
		/// persistent storage. When set to false, the data is only fetched the first time KostenGroep is accessed.</summary>
		[Browsable(false)]
		public bool AlwaysFetchKostenGroep
		{
			get	{ return _alwaysFetchKostenGroep; }
			set	{ _alwaysFetchKostenGroep = value; }	
		}
				
		/// <summary>Gets / Sets the lazy loading flag if the property KostenGroep already has been fetched. Setting this property to false when KostenGroep has been fetched
		/// will set KostenGroep to null as well. Setting this property to true while KostenGroep hasn't been fetched disables lazy loading for KostenGroep</summary>
		[Browsable(false)]
		public bool AlreadyFetchedKostenGroep
		{
			get { return _alreadyFetchedKostenGroep;}
			set 
			{
				// Resetting the flag detaches the current group.
				if(_alreadyFetchedKostenGroep && !value)
				{
					this.KostenGroep = null;
				}
				_alreadyFetchedKostenGroep = value;
			}
		}

		/// <summary> Gets / sets the flag for what to do if the related entity available through the property KostenGroep is not found
		/// in the database. When set to true, KostenGroep will return a new entity instance if the related entity is not found, otherwise 
		/// null be returned if the related entity is not found. Default: true.</summary>
		[Browsable(false)]
		public bool KostenGroepReturnsNewIfNotFound
		{
			get	{ return _kostenGroepReturnsNewIfNotFound; }
			set { _kostenGroepReturnsNewIfNotFound = value; }	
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
		
		/// <summary>Returns the Renneno.RnB.OrmRaming.EntityType enum value for this entity.</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{ 
			get { return (int)Renneno.RnB.OrmRaming.EntityType.KostenPostEntity; }
		}
		#endregion

		/// <summary> Gets the MemberNames of this Entity's properties which are participating in relations. 
		/// This container is used to determine whether lazy loading should occur or not when lazy loading is enabled.</summary>
		public static class MemberNames
		{
			/// <summary>Member name KostenGroep.</summary>
			public static readonly string KostenGroep = "KostenGroep";
			/// <summary>Member name KostenPeriode.</summary>
			public static readonly string KostenPeriode = "KostenPeriode";
			/// <summary>Member name FaseCollectionViaKostenPeriode.</summary>
			public static readonly string FaseCollectionViaKostenPeriode = "FaseCollectionViaKostenPeriode";
		}
		
		#region Custom Refetching codez
		public Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection KostenPeriodeRemovedEntitiesTracker
		{
			get
			{
				// The tracker is created on first access, so callers always get a collection.
				// Reading KostenPeriode first may trigger a lazy load.
				if (KostenPeriode.RemovedEntitiesTracker == null)
					KostenPeriode.RemovedEntitiesTracker = new Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection();

				return (Renneno.RnB.OrmRaming.CollectionClasses.KostenPeriodeCollection)KostenPeriode.RemovedEntitiesTracker;
			}
		}

		public KostenPeriodeEntity GetPeriodeForFase(Guid faseId)
		{
			// SingleOrDefault returns null when no period has this phase and throws when more than
			// one does, so at most one period per phase is expected.
			return KostenPeriode.SingleOrDefault(x => x.FaseId == faseId);
		}

		public KostenPeriodeEntity GetPeriodeForNazorgjaar(double nazorgJaar)
		{
			// Both bounds are inclusive: a period spanning years 3 to 5 matches 3, 4 and 5.
			// Overlapping periods make SingleOrDefault throw.
			return KostenPeriode.SingleOrDefault(x => x.NazorgjaarEersteUitgave() <= nazorgJaar && x.NazorgjaarLaatsteUitgave() >= nazorgJaar);
		}

		public string UserFriendlyTypeName
		{
			get
			{
				// Any type value outside Aggregatie, Meevaller and Kost throws. Error messages
				// built during cloning call this, so an unknown type there surfaces as
				// NotImplementedException.
				switch ((Renneno.RnB.Common.enmKostenpostType)KostenpostType)
				{
					case Common.enmKostenpostType.aggregatiePost:
						return Common.MUI.Aggregatiepost;
					case Common.enmKostenpostType.ncwPost:
						return Common.MUI.RisicoOfMeevaller;
					case Common.enmKostenpostType.standaardPost:
						return Common.MUI.Kostenpost;
					default:
						throw new NotImplementedException();
				}
			}
		}

		public string NCWInvoerText
		{
			get
			{
				if (KostenpostType != (int)Common.enmKostenpostType.ncwPost)
					return Common.MUI.nvt;

				// Custom format "#,###" prints no digits for 0 or null, giving "€ " alone; 1234567
				// gives "€ 1,234,567" with the current culture's group separator. Only Meevaller
				// items show an amount.
				return string.Format("€ {0:#,###}", Ncwinvoer);
			}
		}

		public string SamenloopText
		{
			get
			{
				if (KostenpostType == (int)Common.enmKostenpostType.ncwPost)
					return Common.MUI.nvt;

				// Samenloop is printed as stored and not multiplied by 100: 12.5 gives "12.50%".
				// Meevaller items show the not-applicable text.
				return string.Format("{0:#0.00}%", Samenloop);
			}	
		}

		/// <summary>
		/// Adds each period's contribution onto the ref arguments without resetting them, so the
		/// caller must start them at zero. It always returns true.
		/// </summary>
		public bool GetCashflowTotaal(double nazorgJaar, ref decimal jaarBedragPPinvoer, ref decimal jaarBedragPPjaarVanUitgave, ref decimal jaarBedragPPjaarAanvangNazorg, ref int aantalKeer)
		{
			foreach (KostenPeriodeEntity kostenPeriode in KostenPeriode)
				kostenPeriode.GetCashflowTotaal(nazorgJaar, ref jaarBedragPPinvoer, ref jaarBedragPPjaarVanUitgave, ref jaarBedragPPjaarAanvangNazorg, ref aantalKeer);

			return true;
		}

		public decimal GetCashflowJaarbedragPPinvoer(double nazorgJaar)
		{
			// Returns 0 both when no period covers the year and when that period has no incident
			// for it.
			KostenPeriodeEntity kostenPeriode = GetPeriodeForNazorgjaar(nazorgJaar);
			if (kostenPeriode == null)
				return 0;

			Renneno.RnB.Common.CashflowIncident cashflowIncident = kostenPeriode.CashflowIncidenten.GetCashflowIncidentByNazorgJaar(nazorgJaar);
			if (cashflowIncident != null)
				return cashflowIncident.JaarBedragPPinvoer;

			return 0;
		}

        public decimal NcwcalcResult
        {
            get
            {
                // A Meevaller item's result is its entered value, or 0 when none is entered. Its
                // periods are not summed.
                if (KostenpostType == (int)Common.enmKostenpostType.ncwPost)
                    return Ncwinvoer ?? 0;
            
                decimal result = 0;

                // For other types, periods are summed only when the combined result type is
                // NCWinvoer; otherwise the result stays 0.
                if (NcwCalcResultTypeST == Common.enmNCWcalcResultType.calculatieSuccesvol)
                {
                    foreach (KostenPeriodeEntity kostenPeriode in KostenPeriode)
                        result += kostenPeriode.NcwcalcResult;
                }

                return result;
            }
        }
        
        public decimal? NcwCalcResultRel
        {
            get
            {
                // Percentage of the project total. For example, 250 against a project total of
                // 1000 gives 250 / 1000 * 100 = 25. It is null when the project's result type is
                // not NCWinvoer or its total is 0, which avoids dividing by zero.
                KostenGroepEntity project = GetProject();
                if (project.NcwCalcResultTypeST == Common.enmNCWcalcResultType.calculatieSuccesvol && project.NcwcalcResult != 0)
                    return NcwcalcResult / project.NcwcalcResult * 100;

                return null;
            }
        }

        public string NcwCalcResultRelText
        {
            get
            {
                if (NcwCalcResultRel.HasValue)
                    return string.Format("{0:#0.0}%", NcwCalcResultRel);
                
                return "- %";
            }
        }

        public Guid? NcwRunId { get; set; }

        public string NCWCalcResultText
        {
            // Formatting depends on the combined result type of the periods.
            get { return Common.Utils.GetNCWCalcResultText(NcwCalcResultTypeST, NcwcalcResult); }
        }

        public Common.enmNCWcalcResultType NcwCalcResultTypeST
        {
            get
            {
                // Derived from all periods on every read, which may lazy-load them.
                return Common.Utils.GetNcwCalcResultType(null, KostenPeriode);
            }
        }

        public KostenGroepEntity GetProject()
        {
            return KostenGroep.GetProject();
        }

        #endregion
        #region Included code

		/// <summary>
		/// Eigen Datataal classe wordt gebruikt in plaats van typed view readervelden.
		/// </summary>
		public Renneno.RnB.OrmRaming.Datataal.MultilingualExtender MultilingualExtender
		{
			get
			{
				// Created on first use and then reused for this entity.
				if (m_multilingualExtender == null)
				{
					m_multilingualExtender = new Renneno.RnB.OrmRaming.Datataal.MultilingualExtender(this);
				}
			
				return m_multilingualExtender;
			}
		}

        /// <summary>
        /// Geef de talen die op het project zijn ingesteld. Deze talen kunnen alleen bepaald worden als de entity al gerefreshed is.
        /// </summary>
        public Renneno.RnB.Common.enmTaalIso CurrentTaal
        {
            get
            {
                // Requires the group chain up to the project to be loadable.
                return this.GetProject().CurrentTaal;
            }
        }

        /// <summary>
        /// Naam in de huidige taal.
        /// </summary>
        public string Naam
        {
            get
            {
                return MultilingualExtender.Naam;
            }
            set
            {
                MultilingualExtender.Naam = value;
            }
        }

        private Renneno.RnB.OrmRaming.Datataal.MultilingualExtender m_multilingualExtender;
		#endregion
	}
}
