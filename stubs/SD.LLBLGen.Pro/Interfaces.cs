// Stand-in for the SelfServicing runtime of SD.LLBLGen.Pro (ORMSupportClasses), which no registry
// serves: only the types and members that RnB's generated and own code call, written from those
// callers. The interfaces of the entity, collection and field model.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public interface ITransactionalElement
	{
		ITransaction Transaction { get; set; }
		bool ParticipatesInTransaction { get; }
	}

	public interface ITransaction
	{
		void Add(ITransactionalElement element);
		void Remove(ITransactionalElement element);
		void Commit();
		void Rollback();
	}

	public interface IEntityFieldCore
	{
		string Name { get; }
		object CurrentValue { get; set; }
		bool IsNull { get; }
		bool IsChanged { get; set; }
	}

	public interface IEntityField : IEntityFieldCore { }

	public interface IEntityFieldsCore : IEnumerable
	{
		int Count { get; }
		bool IsDirty { get; set; }
	}

	public interface IEntityFields : IEntityFieldsCore
	{
		IEntityField this[int index] { get; }
	}

	public interface IEntityCore : INotifyPropertyChanged
	{
		bool IsNew { get; set; }
		bool IsDirty { get; set; }
		string LLBLGenProEntityName { get; }
	}

	public interface IEntity : IEntityCore, ITransactionalElement
	{
		IEntityFields Fields { get; set; }
		System.Collections.Generic.List<IEntityField> PrimaryKeyFields { get; }
		bool Save();
		bool Save(bool recurse);
		bool Delete();
	}

	public interface IEntityCollectionCore : IList
	{
	}

	public interface IEntityCollection : IEntityCollectionCore, ITransactionalElement
	{
	}

	public interface IActionQuery
	{
		IDbCommand Command { get; }
		IDbConnection Connection { get; }
		int Execute();
	}

	/// <summary>Runs one command on the given connection, opened when closed; Execute returns the rows affected.</summary>
	public class ActionQuery : IActionQuery
	{
		public ActionQuery(IDbConnection connectionToUse, IDbCommand command)
		{
			Connection = connectionToUse;
			Command = command;
		}

		public IDbCommand Command { get; }
		public IDbConnection Connection { get; }

		public int Execute()
		{
			Command.Connection = Connection;
			if (Connection.State != ConnectionState.Open) Connection.Open();
			return Command.ExecuteNonQuery();
		}
	}
}
