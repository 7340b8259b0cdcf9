/*
 * Converts object ids to and from key columns: an ObjectId becomes parameter values or a SQL where
 * fragment, and key fields become an ObjectId again. It also produces new ids, reports column
 * count and types, and prepares the database or a creation script. Initialize receives the
 * configuration together with the list of key mappers, and that kind of list is also passed to
 * IdFromFields and ColumnType.
 */
namespace Elrevia.Eco.Persistence
{
	using Elrevia.Eco.DataRepresentation;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Data;
	using Elrevia.Eco.Persistence.Connection;
	using Elrevia.Eco.Persistence.Configuration;
	using Elrevia.Eco.Persistence.ORMapping;

	public interface IKeyMapper
	{
		void IdToParameters(ObjectId id, IDataParameter[] parameters);

		ObjectId IdFromFields(IField[] keyFields, ArrayList keyMappers, int classId, int timeStamp);

		int ColumnCount();

		void ReserveId();

		ObjectId NewIdPreUpdate(IDatabase db, ObjectId oldId);

		ObjectId NewIdFromAttributes(ObjectContents objContents, ArrayList memberIndexes, IdTranslationList translationList);

		void InitializePSDescriptions(DatabaseDefinition db);

		void InitializeDatabase(IDatabase db);

		void InitializeDatabaseScript(StringCollection script);

		IdAllocationMode GetIdAllocationMode();

		string ColumnType(ArrayList KeyMappers, int columnNum);

		void Initialize(SqlDatabaseConfig config, ArrayList keyMappers);

		string IdListToWhereFragment(
			ObjectIdCollection idList, IParameterized parameterized, StringCollection idColumns);

		string IdToWhereFragment(
			ObjectId id, IParameterized parameterized, StringCollection idColumns);
	}

	/// <summary>
	/// Values returned by GetIdAllocationMode: ids taken from attributes, or obtained before or
	/// after an update.
	/// </summary>
	public enum IdAllocationMode
	{
		FromAttributes,
		PreUpdate,
		PostUpdate
	}
}
