/*
 * An executable SQL query with start, end and fail calls for batches and a count of affected rows.
 */
namespace Elrevia.Eco.Persistence.Connection
{
	public interface IExecQuery : IQueryBase
	{
		void StartSqlBatch();

		void EndSqlBatch();

		void FailSqlBatch();

		void ExecSql();

		int RowsAffected
		{
			get;
		}
	}
}
