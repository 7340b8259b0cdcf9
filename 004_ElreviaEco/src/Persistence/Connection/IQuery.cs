namespace Elrevia.Eco.Persistence.Connection
{
	/// <summary>
	/// A query that returns rows.
	/// </summary>
	public interface IQuery : IDataSet, IQueryBase
	{
	}
}
