/*
 * Declares a callback that receives a system persistence mapper.
 */
namespace Elrevia.Eco.Internal
{
	public delegate void TBoldPreInitializeBoldDbType(TBoldSystemPersistenceMapper SystemSQLMapper);
}
