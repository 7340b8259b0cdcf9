using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// This interface contains members the describe the properties of Instances.
	/// This means that the information can be accessed from a particular member
	/// of a IObject.
	/// </summary>
	public interface IProperty :IElement
	{
		/// <summary>
		/// Gets the IStructuralFeature of this property/member.
		/// </summary>
		IStructuralFeature StructuralFeature {get;}
		/// <summary>
		/// The tuple, object or list that owns this property.
		/// </summary>
		IFeatured Owner{get;}
	}
}
