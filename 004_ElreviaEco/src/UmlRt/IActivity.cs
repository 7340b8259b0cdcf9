/*
 * An activity given as a body string and the language it is written in.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IActivity
	{
		string Language { get; }
		string Body { get; }
	}
}
