// Stand-in for the SelfServicing runtime of SD.LLBLGen.Pro (ORMSupportClasses), written from RnB's
// callers. This file: predicates, relations and sort clauses, and how they become SQLite SQL with
// parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Collects the parameters of one statement while its SQL text is built.</summary>
	internal sealed class SqlBuilder
	{
		public readonly List<KeyValuePair<string, object>> Parameters = new List<KeyValuePair<string, object>>();

		public string Parameter(object value)
		{
			string name = "@p" + Parameters.Count.ToString(CultureInfo.InvariantCulture);
			Parameters.Add(new KeyValuePair<string, object>(name, ToDbValue(value)));
			return name;
		}

		/// <summary>Enums go to the database as their number; null as DBNull.</summary>
		public static object ToDbValue(object value)
		{
			if (value == null) return DBNull.Value;
			if (value is Enum) return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
			return value;
		}

		public static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

		/// <summary>"table"."column", or "alias"."column" when the field is addressed through an alias.</summary>
		public static string Column(IEntityFieldCore field, string objectAlias)
		{
			var persisted = (IEntityField)field;
			string source = string.IsNullOrEmpty(objectAlias) ? persisted.SourceObjectName : objectAlias;
			return Quote(source) + "." + Quote(persisted.SourceColumnName);
		}

		public string Where(IPredicate filter)
		{
			string sql = filter == null ? string.Empty : ((Predicate)filter).ToSql(this);
			return sql.Length == 0 ? string.Empty : " WHERE " + sql;
		}

		public static string OrderBy(ISortExpression sortClauses)
		{
			if (sortClauses == null || sortClauses.Count == 0) return string.Empty;
			var parts = new List<string>();
			for (int i = 0; i < sortClauses.Count; i++)
			{
				var clause = sortClauses[i];
				// Every clause is written ASC, whatever operator its SortClause was built with.
				// The library orders by each clause's own operator, descending included.
				parts.Add(Column(clause.FieldToSortCore, clause.ObjectAlias) + " ASC");
			}
			return " ORDER BY " + string.Join(", ", parts);
		}

		/// <summary>The FROM clause: the target table alone, or the tables the relations join, starting from the first relation's start entity.</summary>
		public string From(string targetTable, IRelationCollection relations)
		{
			var collection = relations as RelationCollection;
			if (collection == null || collection.Count == 0) return " FROM " + Quote(targetTable);
			var present = new HashSet<string>();
			var sql = new StringBuilder(" FROM ");
			bool first = true;
			foreach (EntityRelation relation in collection)
			{
				string startTable = relation.StartTable, endTable = relation.EndTable;
				string startName = string.IsNullOrEmpty(relation.AliasStartEntity) ? startTable : relation.AliasStartEntity;
				string endName = string.IsNullOrEmpty(relation.AliasEndEntity) ? endTable : relation.AliasEndEntity;
				if (first)
				{
					sql.Append(TableWithAlias(startTable, startName));
					present.Add(startName);
					first = false;
				}
				bool joinEnd = !present.Contains(endName);
				string joinTable = joinEnd ? endTable : startTable, joinName = joinEnd ? endName : startName;
				if (present.Contains(joinName)) continue;
				// Every relation becomes an INNER JOIN. The library turns Left and Right join
				// hints into outer joins, but the hint given to RelationCollection.Add never
				// reaches this code.
				sql.Append(" INNER JOIN ").Append(TableWithAlias(joinTable, joinName)).Append(" ON ");
				string pkName = relation.StartEntityIsPkSide ? startName : endName, fkName = relation.StartEntityIsPkSide ? endName : startName;
				var conditions = new List<string>();
				for (int i = 0; i < relation.AmountFields; i++)
					conditions.Add(Column(relation.GetPKEntityFieldCore(i), pkName) + " = " + Column(relation.GetFKEntityFieldCore(i), fkName));
				sql.Append(string.Join(" AND ", conditions));
				present.Add(joinName);
			}
			return sql.ToString();
		}

		private static string TableWithAlias(string table, string name)
		{
			return name == table ? Quote(table) : Quote(table) + " AS " + Quote(name);
		}

		public static string Limit(long maxNumberOfItemsToReturn, int pageNumber, int pageSize)
		{
			if (pageSize > 0 && pageNumber > 0)
				return " LIMIT " + pageSize + " OFFSET " + ((long)(pageNumber - 1) * pageSize);
			return maxNumberOfItemsToReturn > 0 ? " LIMIT " + maxNumberOfItemsToReturn : string.Empty;
		}
	}

	/// <summary>Base of the predicates; each one writes its own SQL.</summary>
	[Serializable]
	public abstract class Predicate : IPredicate
	{
		public bool Negate { get; set; }

		internal abstract string ToSqlCore(SqlBuilder builder);

		internal string ToSql(SqlBuilder builder)
		{
			string sql = ToSqlCore(builder);
			return Negate && sql.Length > 0 ? "NOT (" + sql + ")" : sql;
		}
	}

	/// <summary>Predicates joined with AND, in the order added.</summary>
	[Serializable]
	public class PredicateExpression : Predicate, IPredicateExpression
	{
		private readonly List<IPredicate> _items = new List<IPredicate>();

		public PredicateExpression() { }
		public PredicateExpression(IPredicate predicate) { Add(predicate); }

		public int Count { get { return _items.Count; } }
		public IPredicateExpression Add(IPredicate predicateToAdd) { return AddWithAnd(predicateToAdd); }
		public IPredicateExpression AddWithAnd(IPredicate predicateToAdd)
		{
			if (predicateToAdd != null) _items.Add(predicateToAdd);
			return this;
		}

		internal override string ToSqlCore(SqlBuilder builder)
		{
			var sql = new StringBuilder();
			foreach (var item in _items)
			{
				string part = ((Predicate)item).ToSql(builder);
				if (part.Length == 0) continue;
				if (sql.Length > 0) sql.Append(" AND ");
				sql.Append(part);
			}
			return sql.Length == 0 ? string.Empty : "(" + sql + ")";
		}
	}

	/// <summary>field = value (IS NULL for null); without a value the field's current value is compared.</summary>
	[Serializable]
	public class FieldCompareValuePredicate : Predicate
	{
		public FieldCompareValuePredicate(IEntityField field, ComparisonOperator comparisonOperator) : this(field, comparisonOperator, field.CurrentValue) { }
		public FieldCompareValuePredicate(IEntityField field, ComparisonOperator comparisonOperator, object value) : this(field, comparisonOperator, value, null) { }
		/// <summary>
		/// The comparisonOperator argument is not stored. ToSqlCore always tests equality, or IS
		/// NULL for a null value. The library applies the operator given.
		/// </summary>
		public FieldCompareValuePredicate(IEntityField field, ComparisonOperator comparisonOperator, object value, string objectAlias)
		{
			Field = field; Value = value; ObjectAlias = objectAlias;
		}

		public IEntityField Field { get; private set; }
		public object Value { get; set; }
		public string ObjectAlias { get; set; }

		internal override string ToSqlCore(SqlBuilder builder)
		{
			string column = SqlBuilder.Column(Field, ObjectAlias ?? Field.ObjectAlias);
			if (Value == null || Value == DBNull.Value) return column + " IS NULL";
			return column + " = " + builder.Parameter(Value);
		}
	}

	[Serializable]
	public class FieldCompareNullPredicate : Predicate
	{
		public FieldCompareNullPredicate(IEntityField field) : this(field, null, false) { }
		public FieldCompareNullPredicate(IEntityField field, string objectAlias) : this(field, objectAlias, false) { }
		public FieldCompareNullPredicate(IEntityField field, string objectAlias, bool negate)
		{
			Field = field; ObjectAlias = objectAlias; Negate = negate;
		}

		public IEntityField Field { get; private set; }
		public string ObjectAlias { get; set; }

		internal override string ToSqlCore(SqlBuilder builder)
		{
			return SqlBuilder.Column(Field, ObjectAlias ?? Field.ObjectAlias) + " IS NULL";
		}
	}

	/// <summary>field IN (values); a list among the values counts with its elements.</summary>
	[Serializable]
	public class FieldCompareRangePredicate : Predicate
	{
		public FieldCompareRangePredicate(IEntityField field, params object[] values)
		{
			Field = field;
			Values = new ArrayList();
			foreach (var value in values ?? new object[0])
			{
				if (value is IEnumerable && !(value is string) && !(value is byte[])) Values.AddRange(((IEnumerable)value).Cast<object>().ToList());
				else Values.Add(value);
			}
		}

		public IEntityField Field { get; private set; }
		public ArrayList Values { get; private set; }
		public string ObjectAlias { get; set; }

		internal override string ToSqlCore(SqlBuilder builder)
		{
			if (Values.Count == 0) return "1 = 0";
			return SqlBuilder.Column(Field, ObjectAlias ?? Field.ObjectAlias) + " IN (" + string.Join(", ", Values.Cast<object>().Select(builder.Parameter)) + ")";
		}
	}

	[Serializable]
	public class SortClause : ISortClause
	{
		public SortClause(IEntityField field, SortOperator operatorToUse) : this(field, operatorToUse, null) { }
		/// <summary>
		/// The operatorToUse argument is dropped, so a descending sort comes out ascending in
		/// OrderBy.
		/// </summary>
		public SortClause(IEntityField field, SortOperator operatorToUse, string objectAlias)
		{
			FieldToSortCore = field; ObjectAlias = objectAlias;
		}

		public IEntityFieldCore FieldToSortCore { get; private set; }
		public string ObjectAlias { get; set; }
	}

	[Serializable]
	public class SortExpression : ArrayList, ISortExpression
	{
		public SortExpression() { }
		public SortExpression(ISortClause clause) { Add(clause); }

		public new ISortClause this[int index] { get { return (ISortClause)base[index]; } }
		public int Add(ISortClause clause) { return base.Add(clause); }
	}

	/// <summary>A relation between two entities over field pairs (primary key side, foreign key side).</summary>
	[Serializable]
	public class EntityRelation : IEntityRelation
	{
		private readonly List<IEntityField> _pkFields = new List<IEntityField>();
		private readonly List<IEntityField> _fkFields = new List<IEntityField>();

		public EntityRelation() { }
		public EntityRelation(RelationType typeOfRelation) : this(typeOfRelation, string.Empty, false) { }
		public EntityRelation(RelationType typeOfRelation, string mappedFieldName, bool startEntityIsPkSide)
		{
			TypeOfRelation = typeOfRelation; MappedFieldName = mappedFieldName; StartEntityIsPkSide = startEntityIsPkSide;
		}

		public RelationType TypeOfRelation { get; private set; }
		public string MappedFieldName { get; private set; }
		public bool StartEntityIsPkSide { get; private set; }
		public string AliasStartEntity { get; set; }
		public string AliasEndEntity { get; set; }
		public IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		public IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		public int AmountFields { get { return _pkFields.Count; } }

		public void AddEntityFieldPair(IEntityField primaryKeyField, IEntityField foreignKeyField)
		{
			_pkFields.Add(primaryKeyField);
			_fkFields.Add(foreignKeyField);
		}

		public IEntityField GetPKEntityFieldCore(int index) { return _pkFields[index]; }
		public IEntityField GetFKEntityFieldCore(int index) { return _fkFields[index]; }

		public void SetAliases(string aliasStartEntity, string aliasEndEntity)
		{
			AliasStartEntity = aliasStartEntity; AliasEndEntity = aliasEndEntity;
		}

		internal string PkTable { get { return _pkFields[0].SourceObjectName; } }
		internal string FkTable { get { return _fkFields[0].SourceObjectName; } }
		internal string StartTable { get { return StartEntityIsPkSide ? PkTable : FkTable; } }
		internal string EndTable { get { return StartEntityIsPkSide ? FkTable : PkTable; } }
	}

	/// <summary>The relations a query walks; Add sets the aliases of the start and end entity of each.</summary>
	[Serializable]
	public class RelationCollection : ArrayList, IRelationCollection
	{
		public RelationCollection() { }

		public new IEntityRelation this[int index] { get { return (IEntityRelation)base[index]; } }
		IRelation IRelationCollection.this[int index] { get { return (IRelation)base[index]; } }

		public int Add(IRelation relationToAdd) { return base.Add(relationToAdd); }

		public IRelation Add(IEntityRelation relationToAdd, string aliasRelationEndEntity)
		{
			return Add(relationToAdd, string.Empty, aliasRelationEndEntity, JoinHint.None);
		}

		/// <summary>
		/// The hint is ignored, unlike in the library, where it picks the join type. Only the
		/// aliases and the relation itself are kept.
		/// </summary>
		public IRelation Add(IEntityRelation relationToAdd, string aliasRelationStartEntity, string aliasRelationEndEntity, JoinHint hint)
		{
			relationToAdd.SetAliases(aliasRelationStartEntity, aliasRelationEndEntity);
			base.Add(relationToAdd);
			return relationToAdd;
		}
	}
}
