namespace Elrevia.Eco.Persistence.ORMapping
{
	using Elrevia.Eco.Persistence.Configuration;
	using System.Collections.Specialized;
	using Elrevia.Eco.Persistence.Connection;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// Supplies the object-relational mapping that the persistence layer reads once Initialize has
	/// run.
	/// </summary>
	public interface IORMappingProvider
	{
		ORMappingDefinition Mapping
		{
			get;
		}

		/// <summary>
		/// When addMissingTypes is true, types absent from the stored mapping may be added to it.
		/// </summary>
		void Initialize(IEcoTypeSystem typeSystem, IDatabase db, SqlDatabaseConfig config, bool addMissingTypes);

		/// <summary>
		/// This method will be called by the Ecosystem allowing the mapping to add system tables to the
		/// table cleanup exclude list. See The ORMappingProvider class for more info.
		/// </summary>
		StringCollection SystemTableNames(SqlDatabaseConfig config);


		/// <summary>
		/// Called once a new schema exists, with the mapping that was used to create it.
		/// </summary>
		void PostCreateDb(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping);
		void PostEvolveDb(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping);

		/// <summary>
		/// Persists newMapping so that later runs can read it back.
		/// </summary>
		void SaveMappingInfo(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping);
	}
}
