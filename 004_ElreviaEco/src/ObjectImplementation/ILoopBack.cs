using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.ObjectImplementation 
{
	/// <summary>
	/// Summary description for ILoopBack.
	/// </summary>
	public interface ILoopBack : IObjectProvider
	{
		/// <summary>
		/// Member access by index, the same index scheme IContent uses.
		/// </summary>
		object get_MemberByIndex(int index);
		void set_MemberByIndex(int index, object value);
	}
}
