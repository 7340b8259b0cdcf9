using System;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation
{
	/// <summary>
	/// When an Object is not deletable, it has this object to describe what to do
	/// in order to make it deletable.
	/// </summary>
	public interface INonDeletableReason
	{
		/// <summary>
		/// Object that is not Deletable
		/// </summary>
		IObject Obj {get;}
		/// <summary>
		/// AssociationEnd that is not Deletable
		/// </summary>
		IAssociationEnd AssociationEnd { get;}
	}
}
