// Stand-in for the SelfServicing runtime of SD.LLBLGen.Pro (ORMSupportClasses), written from RnB's
// callers. This file: field values and change state, and the providers that the generated
// FieldInfoProviderCore, PersistenceInfoProviderCore and InheritanceInfoProviderCore fill.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	[Serializable]
	public class FieldInfo : IFieldInfo
	{
		public FieldInfo(string name, string containingObjectName, Type dataType, bool isPrimaryKey, bool isForeignKey, bool isReadOnly, bool isNullable, int fieldIndex, int maxLength, byte scale, byte precision)
		{
			Name = name; ContainingObjectName = containingObjectName; DataType = dataType; IsPrimaryKey = isPrimaryKey;
			IsForeignKey = isForeignKey; IsReadOnly = isReadOnly; IsNullable = isNullable; FieldIndex = fieldIndex;
			MaxLength = maxLength; Scale = scale; Precision = precision;
		}

		public string Name { get; private set; }
		public string ContainingObjectName { get; private set; }
		public Type DataType { get; private set; }
		public bool IsPrimaryKey { get; private set; }
		public bool IsForeignKey { get; private set; }
		public bool IsReadOnly { get; private set; }
		public bool IsNullable { get; private set; }
		public int FieldIndex { get; private set; }
		public int MaxLength { get; private set; }
		public byte Scale { get; private set; }
		public byte Precision { get; private set; }
	}

	[Serializable]
	public class FieldPersistenceInfo : IFieldPersistenceInfo
	{
		public FieldPersistenceInfo(string catalog, string schema, string table, string column, bool isNullable, int dbType, int maxLength, bool isIdentity, TypeConverter converter)
		{
			SourceCatalogName = catalog; SourceSchemaName = schema; SourceObjectName = table; SourceColumnName = column;
			SourceColumnIsNullable = isNullable; SourceColumnDbType = dbType; SourceColumnMaxLength = maxLength;
			IsIdentity = isIdentity; TypeConverterToUse = converter;
		}

		public string SourceCatalogName { get; private set; }
		public string SourceSchemaName { get; private set; }
		public string SourceObjectName { get; private set; }
		public string SourceColumnName { get; private set; }
		public bool SourceColumnIsNullable { get; private set; }
		public int SourceColumnDbType { get; private set; }
		public int SourceColumnMaxLength { get; private set; }
		public bool IsIdentity { get; private set; }
		[NonSerialized] private TypeConverter _converter;
		public TypeConverter TypeConverterToUse { get { return _converter; } private set { _converter = value; } }
	}

	/// <summary>One field of an entity: its definition, its mapping and its value with change state.</summary>
	[Serializable]
	public class EntityField : IEntityField
	{
		private readonly IFieldInfo _info;
		private readonly IFieldPersistenceInfo _persistence;

		public EntityField(IFieldInfo fieldInfo, IFieldPersistenceInfo persistenceInfo)
		{
			_info = fieldInfo;
			_persistence = persistenceInfo;
		}

		public string Name { get { return _info.Name; } }
		public string ContainingObjectName { get { return _info.ContainingObjectName; } }
		public Type DataType { get { return _info.DataType; } }
		public bool IsPrimaryKey { get { return _info.IsPrimaryKey; } }
		public bool IsForeignKey { get { return _info.IsForeignKey; } }
		public bool IsReadOnly { get { return _info.IsReadOnly; } }
		public bool IsNullable { get { return _info.IsNullable; } }
		public int FieldIndex { get { return _info.FieldIndex; } }
		public int MaxLength { get { return _info.MaxLength; } }
		public byte Scale { get { return _info.Scale; } }
		public byte Precision { get { return _info.Precision; } }

		public string SourceCatalogName { get { return _persistence == null ? null : _persistence.SourceCatalogName; } }
		public string SourceSchemaName { get { return _persistence == null ? null : _persistence.SourceSchemaName; } }
		public string SourceObjectName { get { return _persistence == null ? ContainingObjectName : _persistence.SourceObjectName; } }
		public string SourceColumnName { get { return _persistence == null ? Name : _persistence.SourceColumnName; } }
		public bool SourceColumnIsNullable { get { return _persistence == null ? IsNullable : _persistence.SourceColumnIsNullable; } }
		public int SourceColumnDbType { get { return _persistence == null ? 0 : _persistence.SourceColumnDbType; } }
		public int SourceColumnMaxLength { get { return _persistence == null ? MaxLength : _persistence.SourceColumnMaxLength; } }
		public bool IsIdentity { get { return _persistence != null && _persistence.IsIdentity; } }
		public TypeConverter TypeConverterToUse { get { return _persistence == null ? null : _persistence.TypeConverterToUse; } }

		public object CurrentValue { get; set; }
		/// <summary>The value as last read from or written to the database.</summary>
		public object DbValue { get; internal set; }
		public bool IsNull { get { return CurrentValue == null || CurrentValue == DBNull.Value; } }
		public bool IsChanged { get; set; }
		public string ObjectAlias { get; set; }
		public string Alias { get; set; }
		public IExpression ExpressionToApply { get; set; }
		public AggregateFunction AggregateFunctionToApply { get; set; }

		/// <summary>Writes the value without marking the field changed.</summary>
		public void ForcedCurrentValueWrite(object value)
		{
			CurrentValue = value;
		}

		public IEntityFieldCore Clone()
		{
			var clone = (EntityField)MemberwiseClone();
			return clone;
		}

		/// <summary>The field's current value, or, when the entity holds no value, the value the generated property gives back.</summary>
		internal object ValueForWrite()
		{
			if (!IsNull) return CurrentValue;
			if (IsNullable || DataType == null) return null;
			if (DataType == typeof(string)) return string.Empty;
			return DataType.IsValueType ? Activator.CreateInstance(DataType) : null;
		}

		/// <summary>field == value gives the predicate "field = value", as the query code writes it.</summary>
		public static FieldCompareValuePredicate operator ==(EntityField field, object value)
		{
			return new FieldCompareValuePredicate(field, ComparisonOperator.Equal, value);
		}

		/// <summary>Only declared because C# pairs it with ==; no caller compares fields with !=.</summary>
		public static FieldCompareValuePredicate operator !=(EntityField field, object value)
		{
			// In LLBLGen Pro, field != value builds the negated "field = value" compare predicate;
			// this stub throws NotSupportedException instead.
			throw new NotSupportedException();
		}

		public override string ToString() { return ContainingObjectName + "." + Name; }
	}

	/// <summary>The fields of one entity (or of a result set), with the entity's state and dirty flag.</summary>
	[Serializable]
	public class EntityFields : IEntityFields
	{
		private readonly IEntityField[] _fields;

		public EntityFields(int amountFields)
		{
			_fields = new IEntityField[amountFields];
		}

		public EntityFields(int amountFields, IInheritanceInfoProvider inheritanceInfoProvider, IPersistenceInfoProvider persistenceInfoProvider) : this(amountFields) { }

		public EntityFields(IEntityFieldCore[] fields) : this(fields.Length)
		{
			for (int i = 0; i < fields.Length; i++) _fields[i] = (IEntityField)fields[i];
		}

		public int Count { get { return _fields.Length; } }
		public bool IsDirty { get; set; }
		public EntityState State { get; set; }

		public IEntityField this[int index]
		{
			get { return _fields[index]; }
			set { _fields[index] = value; }
		}

		public IEntityField this[string name]
		{
			get
			{
				foreach (var f in _fields)
					if (f != null && f.Name == name) return f;
				return null;
			}
		}

		public List<IEntityFieldCore> PrimaryKeyFields
		{
			get
			{
				var toReturn = new List<IEntityFieldCore>();
				foreach (var f in _fields)
					if (f != null && f.IsPrimaryKey) toReturn.Add(f);
				return toReturn;
			}
		}

		public IEntityFields Clone()
		{
			var clone = new EntityFields(_fields.Length) { IsDirty = IsDirty, State = State };
			for (int i = 0; i < _fields.Length; i++)
				clone._fields[i] = _fields[i] == null ? null : (IEntityField)_fields[i].Clone();
			return clone;
		}

		/// <summary>A copy in which every field counts as changed and the whole is new and dirty.</summary>
		public IEntityFields CloneAsDirty()
		{
			var clone = (EntityFields)Clone();
			foreach (var field in clone._fields)
			{
				if (field == null) continue;
				field.IsChanged = true;
				((EntityField)field).DbValue = null;
			}
			clone.IsDirty = true;
			clone.State = EntityState.New;
			return clone;
		}

		/// <summary>Copies values, change flags and state from another fields object of the same entity.</summary>
		internal void CopyStateFrom(EntityFields source)
		{
			for (int i = 0; i < _fields.Length && i < source._fields.Length; i++)
			{
				var target = (EntityField)_fields[i];
				var from = source._fields[i];
				target.CurrentValue = from.CurrentValue;
				target.DbValue = from.DbValue;
				target.IsChanged = from.IsChanged;
			}
			IsDirty = source.IsDirty;
			State = source.State;
		}

		/// <summary>After a fetch or a save: the values are what the database holds.</summary>
		internal void AcceptChanges()
		{
			foreach (EntityField field in _fields)
			{
				field.DbValue = field.CurrentValue;
				field.IsChanged = false;
			}
			IsDirty = false;
			State = EntityState.Fetched;
		}

		public IEnumerator GetEnumerator() { return _fields.GetEnumerator(); }
	}

	/// <summary>Holds the field definitions that the generated FieldInfoProviderCore registers.</summary>
	public abstract class FieldInfoProviderBase : IFieldInfoProvider
	{
		private readonly Dictionary<string, List<IFieldInfo>> _infos = new Dictionary<string, List<IFieldInfo>>();

		protected void InitClass(int amountElements) { }

		protected void AddElementFieldInfo(string elementName, string elementFieldName, Type dataType, bool isPrimaryKey, bool isForeignKey, bool isReadOnly, bool isNullable, int fieldIndex, int maxLength, byte scale, byte precision)
		{
			List<IFieldInfo> list;
			if (!_infos.TryGetValue(elementName, out list)) _infos[elementName] = list = new List<IFieldInfo>();
			while (list.Count <= fieldIndex) list.Add(null);
			list[fieldIndex] = new FieldInfo(elementFieldName, elementName, dataType, isPrimaryKey, isForeignKey, isReadOnly, isNullable, fieldIndex, maxLength, scale, precision);
		}

		protected void ConstructElementFieldStructures(IInheritanceInfoProvider inheritanceInfoProvider) { }

		public IFieldInfo GetFieldInfo(string elementName, int fieldIndex)
		{
			return _infos[elementName][fieldIndex];
		}

		public IFieldInfo GetFieldInfo(string elementName, string elementFieldName)
		{
			return _infos[elementName].First(f => f.Name == elementFieldName);
		}

		public IEntityFieldCore[] GetEntityFieldsArray(string entityName, IPersistenceInfoProvider persistenceInfoProvider)
		{
			List<IFieldInfo> list;
			if (!_infos.TryGetValue(entityName, out list)) return null;
			var toReturn = new IEntityFieldCore[list.Count];
			for (int i = 0; i < list.Count; i++)
				toReturn[i] = new EntityField(list[i], persistenceInfoProvider == null ? null : persistenceInfoProvider.GetFieldPersistenceInfo(entityName, list[i].Name));
			return toReturn;
		}

		public IEntityFields GetEntityFields(IInheritanceInfoProvider inheritanceInfoProvider, IPersistenceInfoProvider persistenceInfoProvider, string entityName)
		{
			var fields = GetEntityFieldsArray(entityName, persistenceInfoProvider);
			return fields == null ? null : new EntityFields(fields);
		}
	}

	/// <summary>Holds the table and column mappings that the generated PersistenceInfoProviderCore registers.</summary>
	public abstract class PersistenceInfoProviderBase : IPersistenceInfoProvider
	{
		private readonly Dictionary<string, string[]> _elements = new Dictionary<string, string[]>();
		private readonly Dictionary<string, IFieldPersistenceInfo> _fields = new Dictionary<string, IFieldPersistenceInfo>();

		protected void InitClass(int amountElements) { }

		protected void AddElementMapping(string elementName, string catalogName, string schemaName, string tableName, int amountFields)
		{
			_elements[elementName] = new[] { catalogName, schemaName, tableName };
		}

		protected void AddElementFieldMapping(string elementName, string elementFieldName, string sourceColumnName, bool isSourceColumnNullable, int sourceColumnDbType, int sourceColumnMaxLength, byte sourceColumnScale, byte sourceColumnPrecision, bool isIdentity, string identityValueSequenceName, TypeConverter typeConverterToUse, Type actualDotNetType, int fieldIndex)
		{
			var element = _elements[elementName];
			_fields[elementName + "." + elementFieldName] = new FieldPersistenceInfo(element[0], element[1], element[2], sourceColumnName, isSourceColumnNullable, sourceColumnDbType, sourceColumnMaxLength, isIdentity, typeConverterToUse);
		}

		public IFieldPersistenceInfo GetFieldPersistenceInfo(string elementName, string fieldName)
		{
			IFieldPersistenceInfo toReturn;
			_fields.TryGetValue(elementName + "." + fieldName, out toReturn);
			return toReturn;
		}
	}

	/// <summary>RnB's model has no inheritance: the provider answers that no entity is in a hierarchy.</summary>
	public abstract class InheritanceInfoProviderBase : IInheritanceInfoProvider
	{
		protected void BuildHierarchyInfoStore() { }
		public abstract IEntityFieldCore[] GetEntityFields(string entityName);
		public IInheritanceInfo GetInheritanceInfo(string entityName, bool forFieldOfEntity) { return null; }
		public IRelationCollection GetHierarchyRelations(string entityName, string objectAlias) { return new RelationCollection(); }
		public IEntityFactoryCore GetEntityFactory(string entityName, object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity) { return null; }
	}
}
