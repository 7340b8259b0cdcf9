using Elrevia.Eco.UmlRt;
using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// An instance that represents the IObject is can be part of all kind of links.
	/// </summary>
	public interface IObject : IObjectContainer, IFeatured
	{
		/// <summary>
		/// Gives access to the services of the space that holds this object.
		/// </summary>
		IEcoServiceProvider ServiceProvider { get;}
		bool Deleted { get;}
		/// <summary>
		/// When IsDeletable is false, NonDeletableReason names the object and end that block
		/// deletion.
		/// </summary>
		bool IsDeletable { get;}
		INonDeletableReason NonDeletableReason { get;}
		void Delete();
		IObjectInstance ObjectInstance { get;}
	}
}
