/*
 * An enumerable set of databases that can be looked up by name, listed by name, and that exposes a
 * transaction manager.
 */
using System.Collections;
using System.Collections.Specialized;

namespace Elrevia.Eco.Persistence.Connection
{
	public interface IDatabaseCollection: IEnumerable
	{
		IDatabase GetDatabase(string name);

		StringCollection GetNames();

		ITransactionManager TransactionManager
		{
			get;
		}
	}
}
