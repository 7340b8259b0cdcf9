/*
 * Declares database-backed persistence setup. It can create or script a schema from new and old OR
 * mapping providers, validate schema and data, hand out an evolutor, and build a persistence
 * mapper. The mapper takes its database or database collection explicitly on every call and
 * returns all results through out parameters.
 */
using Elrevia.Eco.Services;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Persistence;
using System;
using System.Collections.Specialized;

namespace Elrevia.Eco.Internal.DefaultImpl
{
	public interface IPersistenceHandleDbImpl
	{
		/// <summary>
		/// Creates database schema for ORM classes in a specific time
		/// </summary>
		void CreateDataBaseSchema(ITypeSystemService typeSystemService, IDatabaseCollection databases, string dbName, IORMappingProvider newMappingProvider, IORMappingProvider oldMappingProvider, IConfigureCleanPS configureCleanPS);
		
		/// <summary>
		/// used to check the compatibility between new model and database schema
		/// </summary>
		bool ValidateSchemaStructure(StringCollection remedies, ITypeSystemService typeSystemService, IDatabaseCollection databases, string dbName, IORMappingProvider mappingProvider);

		/// <summary>
		/// Same parameters as ValidateSchemaStructure; the remedies collection is filled alongside
		/// the bool result.
		/// </summary>
		bool ValidateDataStructure(StringCollection remedies, ITypeSystemService typeSystemService, IDatabaseCollection databases, string dbName, IORMappingProvider mappingProvider);

		StringCollection CreateSchemaScript(ITypeSystemService typeSystemService, IDatabaseCollection databases, string dbName, IORMappingProvider newMappingProvider, IORMappingProvider oldMappingProvider);

		/// <summary>
		/// Takes the same inputs as CreateDataBaseSchema except the configureCleanPS callback,
		/// returning an evolutor for step-by-step control.
		/// </summary>
		IDBEvolutor GetEvolutor(
			ITypeSystemService typeSystemService,
			IDatabaseCollection databases,
			string dbName,
			IORMappingProvider newMappingProvider,
			IORMappingProvider oldMappingProvider);

        IPersistenceMapperWithIDatabase GetPersistenceMapper(
			ITypeSystemService typeSystemService, 
			IDatabaseCollection databases, 
			ORMappingDefinition mapping,
			TimeSpan versionGranularity,
			GetDateTimeDelegate getTime
			);
	}

	public interface IPersistenceMapperWithIDatabase
	{
		void Fetch(IDatabaseCollection databases, DataRepresentation.ObjectIdList idList, out DataRepresentation.Datablock datablock, int[] memberIdList);
		/// <summary>
		/// maxResults and offset match the paging parameters of
		/// IPersistenceHandler.GetAllWithCondition.
		/// </summary>
		void FetchIDListWithCondition(IDatabaseCollection databases, Elrevia.Eco.Persistence.AbstractCondition condition, out DataRepresentation.ObjectIdList result, int maxResults, int offset);
		/// <summary>
		/// One call reports the id translation list, new version, update result and sync version;
		/// syncSink is passed through.
		/// </summary>
		void Update(IDatabaseCollection databases, DataRepresentation.Datablock datablock, UpdatePrecondition Precondition, out DataRepresentation.IdTranslationList translationList, out int version, out UpdateResult result, out SyncVersion syncVersion, ISyncSink syncSink);
		/// <summary>
		/// VersionForTime and TimeForVersion convert in opposite directions against a single
		/// IDatabase rather than the collection.
		/// </summary>
		void VersionForTime(IDatabase database, System.DateTime clockTime, out int Version);
		void TimeForVersion(IDatabase database, int version, out System.DateTime clockTime);		
	}
}
