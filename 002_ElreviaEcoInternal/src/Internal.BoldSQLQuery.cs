/*
 * Enumerates the four SQL query modes: select, insert, update and delete.
 */
namespace Elrevia.Eco.Internal
{
	public enum TBoldSQLQueryMode : byte
	{
		qmSelect,
		qmInsert,
		qmUpdate,
		qmDelete
	}

}
