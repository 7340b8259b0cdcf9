/*
 * Base for parameterized queries whose SQL text is set through AssignSqlText and exposed through
 * SqlText.
 */
namespace Elrevia.Eco.Persistence.Connection
{
	public interface IQueryBase : IParameterized
	{
		void AssignSqlText(string sql);

		string SqlText
		{
			get;
		}
	}
}
