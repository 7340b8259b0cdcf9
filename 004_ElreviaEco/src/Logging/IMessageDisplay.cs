/*
 * Accepts messages for display, either alone or with a title.
 */
namespace Elrevia.Eco.Logging {
	public interface IMessageDisplay {
		void AddMessage(string message);
		void AddMessage(string title, string message);
	}
}
