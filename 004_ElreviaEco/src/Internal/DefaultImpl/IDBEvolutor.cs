/*
 * Declares a database evolution step: calculate a script, read back database and mapping script
 * lines, warnings, errors and executed statements, execute it, and reach the former-names handler
 * and database.
 */
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;

namespace Elrevia.Eco.Internal.DefaultImpl
{

	public interface IDBEvolutor
	{
		void CalculateScript();
		string [] GenerateDbScript();
		string [] GenerateMappingScript();
		string [] GenerateWarnings();
		string [] GenerateErrors();
		string [] GenerateExecutedStatements();

		void ExecuteScript();

		FormerNamesHandler GetFormerNamesHandler();
		
		/// <summary>
		/// Read newDatabase
		/// </summary>
		IDatabase Database { get; }
	}
}
