/*
 * Declares a logger for initialization errors that takes a message with format arguments.
 */
namespace Elrevia.Eco.Internal
{
	public interface IErrorLogger
	{
		void InitializationError(bool Browsable, string Message, params object[] args);
	}
}
