namespace Elrevia.Eco.Persistence.Configuration
{
	/// <summary>
	/// The drop statements of database evolution, made from the configuration's templates by
	/// filling in the (already quoted) names.
	/// </summary>
	public static class SqlDatabaseConfigDropQueries
	{
		public static string GetDropTableQuery(this SqlDatabaseConfig Config, string TableName)
		{
			return Config.DropTableTemplate.Replace("<TableName>", TableName);
		}

		public static string GetDropColumnQuery(this SqlDatabaseConfig Config, string TableName, string ColumnName)
		{
			return Config.DropColumnTemplate.Replace("<TableName>", TableName).Replace("<ColumnName>", ColumnName);
		}

		public static string GetDropIndexQuery(this SqlDatabaseConfig Config, string TableName, string IndexName)
		{
			return Config.DropIndexTemplate.Replace("<TableName>", TableName).Replace("<IndexName>", IndexName);
		}
	}
}
