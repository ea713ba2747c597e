// Stand-in for the SelfServicing runtime of SD.LLBLGen.Pro (ORMSupportClasses), written from RnB's
// callers. This file: the entity collection base (fetch, in-memory list with change events, link to
// the containing entity, removed-entities tracking, save and delete of its entities, sorting).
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
	public abstract class EntityCollectionBase<TEntity> : IEntityCollection, IList<TEntity>, IEntityCollectionInternal
		where TEntity : EntityBase, IEntity
	{
		private List<TEntity> _items = new List<TEntity>();
		private IEntityFactory _entityFactoryToUse;
		private IEntityCollection _removedEntitiesTracker;
		[NonSerialized] private ITransaction _transaction;
		[NonSerialized] private IEntity _containingEntity;
		[NonSerialized] private string _containingEntityFieldName;

		[field: NonSerialized] public event ListChangedEventHandler ListChanged;

		protected EntityCollectionBase() { }

		protected EntityCollectionBase(IEntityFactory entityFactoryToUse)
		{
			_entityFactoryToUse = entityFactoryToUse;
		}

		/// <summary>Collections are not serialized here: this only compiles the generated deserialization constructors.</summary>
		protected EntityCollectionBase(SerializationInfo info, StreamingContext context) { }

		protected abstract IDao CreateDAOInstance();
		protected virtual ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name) { return null; }

		#region settings
		public IEntityFactory EntityFactoryToUse { get { return _entityFactoryToUse; } set { _entityFactoryToUse = value; } }
		public long MaxNumberOfItemsToReturn { get; set; }
		public ISortExpression SortClauses { get; set; }
		public bool SuppressClearInGetMulti { get; set; }
		public bool AllowNew { get; set; } = true;
		public bool AllowEdit { get; set; } = true;
		public bool AllowRemove { get; set; } = true;

		/// <summary>When set, entities removed from this collection are added to it; the caller deletes them (MainDAL.EntityToDb).</summary>
		public IEntityCollection RemovedEntitiesTracker { get { return _removedEntitiesTracker; } set { _removedEntitiesTracker = value; } }

		public bool ContainsDirtyContents { get { return _items.Any(e => e.IsDirty); } }

		/// <summary>The entity owning this collection (a 1:n navigator) and the name of the m:1 navigator that points back to it.</summary>
		public void SetContainingEntityInfo(IEntity containingEntity, string containingEntityFieldName)
		{
			_containingEntity = containingEntity;
			_containingEntityFieldName = containingEntityFieldName;
		}

		public ITransaction Transaction { get { return _transaction; } set { _transaction = value; } }
		public bool ParticipatesInTransaction { get { return _transaction != null; } }
		public void TransactionCommit() { }
		public void TransactionRollback() { }

		public Context ActiveContext { get; set; }
		#endregion

		#region fetch
		public bool GetMulti(IPredicate selectFilter) { return GetMulti(selectFilter, MaxNumberOfItemsToReturn, SortClauses, null, 0, 0); }
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations) { return GetMulti(selectFilter, MaxNumberOfItemsToReturn, SortClauses, relations, 0, 0); }
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn) { return GetMulti(selectFilter, maxNumberOfItemsToReturn, SortClauses, null, 0, 0); }
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses) { return GetMulti(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0); }
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations) { return GetMulti(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0); }
		/// <summary>
		/// The prefetch path is ignored in this stub, so related entities are not fetched along
		/// with the collection; LLBLGen Pro loads the related entities the prefetch path names into
		/// the fetched entities.
		/// </summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, IPrefetchPath prefetchPathToUse) { return GetMulti(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0); }

		/// <summary>Fills the collection with the entities the filter selects (emptied first unless SuppressClearInGetMulti).</summary>
		public virtual bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			if (!SuppressClearInGetMulti) Clear();
			return CreateDAOInstance().GetMulti(_transaction, this, maxNumberOfItemsToReturn, sortClauses, _entityFactoryToUse, selectFilter, relations, pageNumber, pageSize);
		}

		void IEntityCollectionInternal.AddFetched(IEntity entity)
		{
			var typed = (TEntity)entity;
			if (_transaction != null && !typed.ParticipatesInTransaction) _transaction.Add(typed);
			Add(typed);
		}
		#endregion

		#region list
		public TEntity this[int index]
		{
			get { return _items[index]; }
			set
			{
				var old = _items[index];
				if (ReferenceEquals(old, value)) return;
				Detach(old);
				_items[index] = value;
				Attach(value);
				OnListChanged(ListChangedType.ItemChanged, index);
			}
		}

		public int Count { get { return _items.Count; } }
		public bool IsReadOnly { get { return false; } }

		/// <summary>Adds the entity once; in a member collection the entity's m:1 navigator is pointed at the containing entity.</summary>
		public int Add(TEntity entity)
		{
			if (entity == null) throw new ArgumentNullException("entity");
			int index = _items.IndexOf(entity);
			if (index >= 0) return index;
			_items.Add(entity);
			Attach(entity);
			index = _items.IndexOf(entity);
			OnListChanged(ListChangedType.ItemAdded, index);
			return index;
		}

		public void Insert(int index, TEntity entity)
		{
			if (entity == null) throw new ArgumentNullException("entity");
			if (_items.Contains(entity)) return;
			_items.Insert(index, entity);
			Attach(entity);
			OnListChanged(ListChangedType.ItemAdded, _items.IndexOf(entity));
		}

		public void AddRange(IEnumerable<TEntity> entities)
		{
			if (entities == null) return;
			foreach (var entity in entities.ToList()) Add(entity);
		}

		void IEntityCollection.AddRange(IEntityCollection entitiesToAdd)
		{
			if (entitiesToAdd == null) return;
			foreach (var entity in entitiesToAdd.Cast<TEntity>().ToList()) Add(entity);
		}

		/// <summary>Takes the entity out of the list (into the RemovedEntitiesTracker when set); it keeps its own reference to the containing entity.</summary>
		public bool Remove(TEntity entity) { return RemoveCore(entity, true); }

		public void RemoveAt(int index) { RemoveCore(_items[index], true); }

		void IEntityCollectionInternal.RemoveWithoutTracking(IEntity entity) { RemoveCore(entity as TEntity, false); }

		private bool RemoveCore(TEntity entity, bool track)
		{
			int index = entity == null ? -1 : _items.IndexOf(entity);
			if (index < 0) return false;
			_items.RemoveAt(index);
			entity.PropertyChanged -= OnEntityPropertyChanged;
			if (track && _removedEntitiesTracker != null && !_removedEntitiesTracker.Contains(entity)) _removedEntitiesTracker.Add(entity);
			OnListChanged(ListChangedType.ItemDeleted, index);
			return true;
		}

		/// <summary>Empties the list; the entities keep their own references.</summary>
		public void Clear()
		{
			foreach (var entity in _items) entity.PropertyChanged -= OnEntityPropertyChanged;
			_items.Clear();
			OnListChanged(ListChangedType.Reset, -1);
		}

		public bool Contains(TEntity entity) { return _items.Contains(entity); }
		public int IndexOf(TEntity entity) { return _items.IndexOf(entity); }
		public void CopyTo(TEntity[] array, int arrayIndex) { _items.CopyTo(array, arrayIndex); }
		public IEnumerator<TEntity> GetEnumerator() { return _items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }

		public TEntity AddNew()
		{
			var entity = (TEntity)_entityFactoryToUse.Create();
			Add(entity);
			return entity;
		}

		private void Attach(TEntity entity)
		{
			entity.PropertyChanged += OnEntityPropertyChanged;
			if (_containingEntity != null) entity.SetRelatedEntity(_containingEntity, _containingEntityFieldName);
		}

		private void Detach(TEntity entity)
		{
			entity.PropertyChanged -= OnEntityPropertyChanged;
		}

		private void OnEntityPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			int index = _items.IndexOf((TEntity)sender);
			if (index >= 0) OnListChanged(ListChangedType.ItemChanged, index);
		}

		protected virtual void OnListChanged(ListChangedType type, int index)
		{
			var handler = ListChanged;
			if (handler != null) handler(this, new ListChangedEventArgs(type, index));
		}
		#endregion

		#region sorting
		/// <summary>Sorts the entities in memory on the value of a field (stable; nulls first when ascending).</summary>
		public void Sort(int fieldIndex, ListSortDirection direction)
		{
			SortOn(e => e.Fields[fieldIndex].CurrentValue, direction, null);
		}

		/// <summary>Sorts the entities in memory on a property, with the comparer given or the default one.</summary>
		public void Sort(string propertyName, ListSortDirection direction, IComparer comparer)
		{
			var property = TypeDescriptor.GetProperties(typeof(TEntity))[propertyName];
			SortOn(e => property.GetValue(e), direction, comparer);
		}

		private void SortOn(Func<TEntity, object> key, ListSortDirection direction, IComparer comparer)
		{
			var keyComparer = new KeyComparer(comparer ?? Comparer.Default);
			_items = direction == ListSortDirection.Descending ? _items.OrderByDescending(key, keyComparer).ToList() : _items.OrderBy(key, keyComparer).ToList();
			IsSorted = true;
			SortDirection = direction;
			OnListChanged(ListChangedType.Reset, -1);
		}

		private sealed class KeyComparer : IComparer<object>
		{
			private readonly IComparer _comparer;
			public KeyComparer(IComparer comparer) { _comparer = comparer; }
			public int Compare(object x, object y) { return _comparer.Compare(x, y); }
		}

		public bool IsSorted { get; private set; }
		public ListSortDirection SortDirection { get; private set; }
		public PropertyDescriptor SortProperty { get; private set; }
		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			SortProperty = property;
			SortOn(e => property.GetValue(e), direction, null);
		}
		void IBindingList.RemoveSort() { IsSorted = false; SortProperty = null; }
		#endregion

		#region persistence
		/// <summary>Saves the dirty entities (with recurse: each one's graph), in the
		/// collection's transaction or a new one.</summary>
		public int SaveMulti() { return SaveMulti(false); }

		public virtual int SaveMulti(bool recurse)
		{
			return InTransaction("SaveMulti", transaction =>
			{
				int saved = 0;
				var visited = new HashSet<EntityBase>();
				foreach (var entity in _items.ToList())
				{
					if (recurse)
					{
						saved += EntityBase.SaveGraph(entity, transaction, visited, null);
						continue;
					}
					entity.SyncFKFieldsFromRelated();
					if (!entity.IsDirty) continue;
					if (transaction != null && !entity.ParticipatesInTransaction) transaction.Add(entity);
					if (entity.PersistSelf(null)) saved++;
				}
				return saved;
			});
		}

		/// <summary>Deletes every entity of the collection from the database (they stay in the list, marked deleted).</summary>
		public virtual int DeleteMulti()
		{
			return InTransaction("DeleteMulti", transaction =>
			{
				foreach (var entity in _items.ToList())
				{
					if (transaction != null && !entity.ParticipatesInTransaction) transaction.Add(entity);
					entity.Delete();
				}
				return _items.Count;
			});
		}

		public virtual int DeleteMulti(IPredicate deleteFilter)
		{
			return CreateDAOInstance().DeleteMulti(_transaction, deleteFilter);
		}

		public virtual int UpdateMulti(TEntity entityWithNewValues, IPredicate updateFilter)
		{
			return CreateDAOInstance().UpdateMulti(entityWithNewValues, _transaction, updateFilter);
		}

		private int InTransaction(string name, Func<ITransaction, int> work)
		{
			bool ownTransaction = !ParticipatesInTransaction;
			ITransaction transaction = ownTransaction ? CreateTransaction(IsolationLevel.ReadCommitted, name) : _transaction;
			if (ownTransaction && transaction != null) transaction.Add(this);
			try
			{
				int result = work(transaction);
				if (ownTransaction && transaction != null) transaction.Commit();
				return result;
			}
			catch
			{
				if (ownTransaction && transaction != null) transaction.Rollback();
				throw;
			}
		}
		#endregion

		#region non-generic interfaces
		IEntity IEntityCollection.this[int index] { get { return _items[index]; } set { this[index] = (TEntity)value; } }
		object IList.this[int index] { get { return _items[index]; } set { this[index] = (TEntity)value; } }
		int IList.Add(object value) { return Add((TEntity)value); }
		bool IList.Contains(object value) { return value is TEntity && _items.Contains((TEntity)value); }
		int IList.IndexOf(object value) { return value is TEntity ? _items.IndexOf((TEntity)value) : -1; }
		void IList.Insert(int index, object value) { Insert(index, (TEntity)value); }
		void IList.Remove(object value) { Remove(value as TEntity); }
		void ICollection<TEntity>.Add(TEntity item) { Add(item); }
		bool IList.IsFixedSize { get { return false; } }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
		object IBindingList.AddNew() { return AddNew(); }
		bool IBindingList.SupportsChangeNotification { get { return true; } }
		bool IBindingList.SupportsSearching { get { return false; } }
		bool IBindingList.SupportsSorting { get { return true; } }
		void IBindingList.AddIndex(PropertyDescriptor property) { }
		void IBindingList.RemoveIndex(PropertyDescriptor property) { }
		int IBindingList.Find(PropertyDescriptor property, object key) { return _items.FindIndex(e => Equals(property.GetValue(e), key)); }
		#endregion
	}
}
