// Stand-in for the SelfServicing runtime of SD.LLBLGen.Pro (ORMSupportClasses), written from RnB's
// callers. This file: the entity base (values, change state, related-entity sync, save, delete,
// transactions), the entity factory base and the context.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	[Serializable]
	public abstract class EntityBase : IEntity, IEditableObject
	{
		private IEntityFields _fields;
		[NonSerialized] private IValidator _validator;
		[NonSerialized] private ITransaction _transaction;
		[NonSerialized] private EntityFields _transactionSnapshot;
		[NonSerialized] private EntityFields _editSnapshot;
		[NonSerialized] private ITypeDefaultValue _typeDefaultValueProvider;
		/// <summary>Per m:1 navigator name: the related (primary key side) entity and the relation whose foreign key fields this entity holds.</summary>
		[NonSerialized] private Dictionary<string, KeyValuePair<IEntity, IEntityRelation>> _syncedRelated;

		[field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;
		[field: NonSerialized] public event EventHandler AfterSave;

		protected EntityBase() { }

		/// <summary>Entities are not serialized here: this and GetObjectData only compile the generated (de)serialization members.</summary>
		protected EntityBase(SerializationInfo info, StreamingContext context) { }

		#region field values and state
		public virtual IEntityFields Fields
		{
			get { return _fields; }
			set { _fields = value; }
		}

		public List<IEntityField> PrimaryKeyFields
		{
			get { return _fields.Cast<IEntityField>().Where(f => f.IsPrimaryKey).ToList(); }
		}

		public virtual bool IsNew
		{
			get { return _fields != null && _fields.State == EntityState.New; }
			set
			{
				if (value) _fields.State = EntityState.New;
				else if (_fields.State == EntityState.New) _fields.State = EntityState.Fetched;
			}
		}

		public virtual bool IsDirty
		{
			get { return _fields != null && _fields.IsDirty; }
			set { _fields.IsDirty = value; }
		}

		public bool MarkedForDeletion { get { return false; } }
		public IValidator Validator { get { return _validator; } set { _validator = value; } }
		protected bool IsSerializing { get { return false; } }
		protected bool IsDeserializing { get { return false; } }
		protected bool InDesignMode { get { return false; } }

		/// <summary>The value of a field; null values give the type's default when asked (the generated non-nullable properties do).</summary>
		protected object GetValue(int fieldIndex, bool returnDefaultIfNull)
		{
			var field = _fields[fieldIndex];
			if (!field.IsNull) return field.CurrentValue;
			if (!returnDefaultIfNull) return null;
			if (_typeDefaultValueProvider == null) _typeDefaultValueProvider = CreateTypeDefaultValueProvider();
			return _typeDefaultValueProvider == null ? null : _typeDefaultValueProvider.DefaultValue(field.DataType);
		}

		/// <summary>Sets a field: a different value marks field and entity changed; a set foreign key field detaches the related entity it pointed to.</summary>
		protected bool SetValue(int fieldIndex, object value, bool performDesyncForFKFields)
		{
			if (!SetFieldValue(fieldIndex, value)) return false;
			if (performDesyncForFKFields && _fields[fieldIndex].IsForeignKey) PerformDesyncSetupFKFieldChange(fieldIndex);
			return true;
		}

		private bool SetFieldValue(int fieldIndex, object value)
		{
			var field = _fields[fieldIndex];
			if (value == DBNull.Value) value = null;
			if (Equals(field.IsNull ? null : field.CurrentValue, value)) return false;
			field.CurrentValue = value;
			field.IsChanged = true;
			_fields.IsDirty = true;
			OnPropertyChanged(field.Name);
			return true;
		}

		protected bool CheckIfCurrentFieldValueIsNull(int fieldIndex) { return _fields[fieldIndex].IsNull; }

		protected virtual void OnPropertyChanged(string propertyName)
		{
			var handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual void BeginEdit() { if (_editSnapshot == null && _fields != null) _editSnapshot = (EntityFields)_fields.Clone(); }
		public virtual void EndEdit() { _editSnapshot = null; }
		public virtual void CancelEdit()
		{
			if (_editSnapshot == null) return;
			((EntityFields)_fields).CopyStateFrom(_editSnapshot);
			_editSnapshot = null;
		}
		#endregion

		#region overridden by the generated entities
		public abstract List<IEntityRelation> GetAllRelations();
		protected abstract IDao CreateDAOInstance();
		protected abstract IEntityFactory CreateEntityFactory();
		protected virtual IInheritanceInfoProvider GetInheritanceInfoProvider() { return null; }
		protected virtual ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name) { return null; }
		protected virtual ITypeDefaultValue CreateTypeDefaultValueProvider() { return null; }
		protected virtual bool InsertEntity() { return CreateDAOInstance().AddNew(_fields, _transaction); }
		protected virtual bool UpdateEntity() { return CreateDAOInstance().UpdateExisting(_fields, _transaction); }
		protected virtual bool UpdateEntity(IPredicate updateRestriction) { return CreateDAOInstance().UpdateExisting(_fields, _transaction, updateRestriction); }
		protected virtual void AddInternalsToContext() { }
		protected virtual void PerformDesyncSetupFKFieldChange(int fieldIndex) { }
		protected virtual void PostReadXmlFixups() { }
		protected virtual bool LLBLGenProIsSubType { get { return false; } }
		protected virtual InheritanceHierarchyType LLBLGenProIsInHierarchyOfType { get { return InheritanceHierarchyType.None; } }
		public virtual string LLBLGenProEntityName { get { return GetType().Name; } }
		public virtual int LLBLGenProEntityTypeValue { get { return 0; } }
		public virtual Dictionary<string, string> CustomPropertiesOfType { get { return new Dictionary<string, string>(); } }
		public virtual Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType { get { return new Dictionary<string, Dictionary<string, string>>(); } }
		public virtual bool Refetch() { return false; }
		public virtual void SetRelatedEntity(IEntity relatedEntity, string fieldName) { }
		public virtual void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne) { }
		public virtual void SetRelatedEntityProperty(string propertyName, IEntity entity) { }
		public virtual List<IEntity> GetDependingRelatedEntities() { return new List<IEntity>(); }
		public virtual List<IEntity> GetDependentRelatedEntities() { return new List<IEntity>(); }
		public virtual List<IEntityCollection> GetMemberEntityCollections() { return new List<IEntityCollection>(); }
		public virtual Dictionary<string, object> GetRelatedData() { return new Dictionary<string, object>(); }
		public virtual RelationCollection GetRelationsForFieldOfType(string fieldName) { return new RelationCollection(); }
		public virtual void OnAuditDeleteOfEntity() { }
		public virtual void OnAuditLoadOfEntity() { }
		#endregion

		#region lifecycle hooks
		protected virtual void OnInitializing() { }
		protected virtual void OnInitialized() { }
		protected virtual void OnInitClassMembersComplete() { }
		protected virtual void OnFetch() { }
		protected virtual void OnFetchComplete() { }
		protected virtual void PerformDependencyInjection() { }
		#endregion

		#region related entities
		public void UnsetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
			UnsetRelatedEntity(relatedEntity, fieldName, true);
		}

		private Dictionary<string, KeyValuePair<IEntity, IEntityRelation>> SyncedRelated
		{
			get { return _syncedRelated ?? (_syncedRelated = new Dictionary<string, KeyValuePair<IEntity, IEntityRelation>>()); }
		}

		/// <summary>Links a m:1 related entity: its primary key goes into this entity's foreign key fields now and again whenever it is saved.</summary>
		protected void PerformSetupSyncRelatedEntity(IEntity relatedEntity, PropertyChangedEventHandler handler, string fieldName, IEntityRelation relation, bool thisIsFkSide, ref bool alreadyFetched, string[] forfFields)
		{
			if (relatedEntity == null) return;
			relatedEntity.PropertyChanged += handler;
			relatedEntity.AfterSave += OnEntityAfterSave;
			SyncedRelated[fieldName] = new KeyValuePair<IEntity, IEntityRelation>(relatedEntity, relation);
			SyncFKFields(relatedEntity, relation);
			alreadyFetched = true;
		}

		/// <summary>Unlinks a m:1 related entity; tells it to drop this entity when asked, and clears the foreign key fields when asked.</summary>
		protected void PerformDesetupSyncRelatedEntity(IEntity relatedEntity, PropertyChangedEventHandler handler, string fieldName, IEntityRelation relation, bool thisIsFkSide, bool signalRelatedEntity, string relatedEntityFieldName, bool resetFKFields, int[] fkFieldIndexes)
		{
			if (relatedEntity == null) return;
			relatedEntity.PropertyChanged -= handler;
			relatedEntity.AfterSave -= OnEntityAfterSave;
			SyncedRelated.Remove(fieldName);
			if (signalRelatedEntity) relatedEntity.UnsetRelatedEntity(this, relatedEntityFieldName, false);
			if (resetFKFields && _fields != null)
				foreach (int index in fkFieldIndexes) SetFieldValue(index, null);
		}

		/// <summary>Takes an entity out of a 1:n member collection without tracking it as removed.</summary>
		protected void PerformRelatedEntityRemoval(IEntityCollection collectionToRemoveFrom, IEntity entity, bool signalRelatedEntityManyToOne)
		{
			if (collectionToRemoveFrom == null || entity == null) return;
			var collection = collectionToRemoveFrom as IEntityCollectionInternal;
			if (collection != null) collection.RemoveWithoutTracking(entity);
			else if (collectionToRemoveFrom.Contains(entity)) collectionToRemoveFrom.Remove(entity);
		}

		/// <summary>A related entity was saved: copy its (possibly new) primary key into the foreign key fields.</summary>
		protected virtual void OnEntityAfterSave(object sender, EventArgs e)
		{
			foreach (var entry in SyncedRelated.Values.ToList())
				if (ReferenceEquals(entry.Key, sender)) SyncFKFields(entry.Key, entry.Value);
		}

		private void SyncFKFields(IEntity relatedEntity, IEntityRelation relation)
		{
			if (_fields == null || relatedEntity.Fields == null) return;
			for (int i = 0; i < relation.AmountFields; i++)
			{
				object value = relatedEntity.Fields[relation.GetPKEntityFieldCore(i).FieldIndex].CurrentValue;
				if (value != null) SetFieldValue(relation.GetFKEntityFieldCore(i).FieldIndex, value);
			}
		}

		internal void SyncFKFieldsFromRelated()
		{
			if (_syncedRelated == null) return;
			foreach (var entry in _syncedRelated.Values.ToList()) SyncFKFields(entry.Key, entry.Value);
		}

		/// <summary>Lazy loading over a relation is useless while this entity's own fields of that relation are empty.</summary>
		protected bool CheckIfLazyLoadingShouldOccur(IEntityRelation relation)
		{
			if (_fields == null) return false;
			for (int i = 0; i < relation.AmountFields; i++)
			{
				var field = relation.StartEntityIsPkSide ? relation.GetPKEntityFieldCore(i) : relation.GetFKEntityFieldCore(i);
				if (_fields[field.FieldIndex].IsNull) return false;
			}
			return true;
		}
		#endregion

		#region transactions and context
		public ITransaction Transaction { get { return _transaction; } set { _transaction = value; } }
		public bool ParticipatesInTransaction { get { return _transaction != null; } }

		public void TransactionCommit() { _transactionSnapshot = null; }

		public void TransactionRollback()
		{
			if (_transactionSnapshot != null) ((EntityFields)_fields).CopyStateFrom(_transactionSnapshot);
			_transactionSnapshot = null;
		}

		/// <summary>Before the first write inside a transaction the state is kept, so that a rollback can restore it.</summary>
		private void KeepStateForRollback()
		{
			if (_transaction != null && _transactionSnapshot == null && _fields is EntityFields)
				_transactionSnapshot = (EntityFields)_fields.Clone();
		}

		public Context ActiveContext { get; set; }
		#endregion

		#region persistence
		public IEntityFactory GetEntityFactory() { return CreateEntityFactory(); }

		public bool Save() { return Save(null, false); }
		public bool Save(bool recurse) { return Save(null, recurse); }

		/// <summary>Saves this entity; with recurse the whole graph around it in dependency order (m:1 related entities first,
		/// then this one, then its 1:n collections), inside this entity's transaction or a new one.</summary>
		public virtual bool Save(IPredicate updateRestriction, bool recurse)
		{
			if (!recurse) return PersistSelf(updateRestriction);
			bool ownTransaction = !ParticipatesInTransaction;
			ITransaction transaction = ownTransaction ? CreateTransaction(IsolationLevel.ReadCommitted, "RecursiveSave") : _transaction;
			if (ownTransaction && transaction != null) transaction.Add(this);
			try
			{
				SaveGraph(this, transaction, new HashSet<EntityBase>(), updateRestriction);
				if (ownTransaction && transaction != null) transaction.Commit();
			}
			catch
			{
				if (ownTransaction && transaction != null) transaction.Rollback();
				throw;
			}
			return true;
		}

		/// <summary>Saves the dirty entities of the graph reachable from entity; returns how many were written.</summary>
		internal static int SaveGraph(EntityBase entity, ITransaction transaction, HashSet<EntityBase> visited, IPredicate updateRestriction)
		{
			if (entity == null || !visited.Add(entity)) return 0;
			int saved = 0;
			foreach (var related in entity.GetDependentRelatedEntities())
				saved += SaveGraph(related as EntityBase, transaction, visited, null);
			entity.SyncFKFieldsFromRelated();
			if (entity.IsDirty)
			{
				if (transaction != null && !entity.ParticipatesInTransaction) transaction.Add(entity);
				if (entity.PersistSelf(updateRestriction)) saved++;
			}
			foreach (var related in entity.GetDependingRelatedEntities())
				saved += SaveGraph(related as EntityBase, transaction, visited, null);
			foreach (var collection in entity.GetMemberEntityCollections())
			{
				if (collection == null) continue;
				foreach (var member in collection.Cast<EntityBase>().ToList())
					saved += SaveGraph(member, transaction, visited, null);
			}
			return saved;
		}

		/// <summary>INSERT when new, UPDATE of the changed fields otherwise; then the values count as saved and AfterSave is raised.</summary>
		internal bool PersistSelf(IPredicate updateRestriction)
		{
			SyncFKFieldsFromRelated();
			if (!IsDirty || _fields.State == EntityState.Deleted) return true;
			KeepStateForRollback();
			bool succeeded = IsNew ? InsertEntity() : (updateRestriction == null ? UpdateEntity() : UpdateEntity(updateRestriction));
			if (!succeeded) return false;
			((EntityFields)_fields).AcceptChanges();
			var handler = AfterSave;
			if (handler != null) handler(this, EventArgs.Empty);
			return true;
		}

		public bool Delete() { return Delete(null); }

		public virtual bool Delete(IPredicate deleteRestriction)
		{
			KeepStateForRollback();
			CreateDAOInstance().DeleteExisting(_fields, _transaction);
			_fields.State = EntityState.Deleted;
			OnAuditDeleteOfEntity();
			return true;
		}

		/// <summary>Called by the DAO after it filled this entity's fields from a row.</summary>
		internal void OnFetchedFromDb()
		{
			((EntityFields)_fields).AcceptChanges();
			OnAuditLoadOfEntity();
		}
		#endregion

		#region serialization
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			throw new NotSupportedException();
		}

		protected void FixupDeserialization(IFieldInfoProvider fieldInfoProvider, IPersistenceInfoProvider persistenceInfoProvider)
		{
			throw new NotSupportedException();
		}
		#endregion
	}

	/// <summary>Base of the generated entity factories.</summary>
	[Serializable]
	public abstract class EntityFactoryCore : IEntityFactory
	{
		public virtual IEntity Create() { return null; }
		public virtual IEntity Create(IEntityFields fields) { return null; }
		public abstract IEntityFields CreateFields();
		public abstract IEntityCollection CreateEntityCollection();
		public abstract IEntity CreateEntityFromEntityTypeValue(int entityTypeValue);
		public abstract IRelationCollection CreateHierarchyRelations(string objectAlias);
		public abstract IEntityFactory GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity);
		public abstract string ForEntityName { get; }
	}

	/// <summary>The identity map that generated code looks entities up in; RnB never creates one, so no ActiveContext is ever set.</summary>
	public class Context
	{
		public IEntity Get(IEntity entity)
		{
			throw new NotSupportedException();
		}
	}

	/// <summary>A list of fields to leave out of (or limit) a fetch; RnB passes none, so every fetch reads all fields.</summary>
	[Serializable]
	public class ExcludeIncludeFieldsList : List<IEntityFieldCore>
	{
		public bool ExcludeContainedFields { get; set; }
	}

	/// <summary>What EntityBase needs of a collection beyond IEntityCollection.</summary>
	internal interface IEntityCollectionInternal
	{
		void RemoveWithoutTracking(IEntity entity);
		void AddFetched(IEntity entity);
	}
}
