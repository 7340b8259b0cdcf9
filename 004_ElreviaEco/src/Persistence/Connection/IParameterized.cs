/*
 * Lets callers clear all parameters or fetch one System.Data parameter by name.
 */
using System.Data;

namespace Elrevia.Eco.Persistence.Connection
{
	public interface IParameterized
	{
		void ClearParams();

		IDataParameter ParamByName(string value);		
	}
}
