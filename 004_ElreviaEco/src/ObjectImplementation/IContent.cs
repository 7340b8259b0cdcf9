/*
 * Gives indexed member access to object content, its IObjectInstance view, and assertion and
 * validation calls on the loopback.
 */
namespace Elrevia.Eco.ObjectImplementation 
{
	/// <summary>
	/// Summary description for IContent.
	/// </summary>
	public interface IContent 
	{
		object get_MemberByIndex(int index);
		void set_MemberByIndex(int index, object value);
		ObjectRepresentation.IObjectInstance AsIObject();
		void AssertLoopbackUnassigned();
		void LoopbackValid();
	}
}
