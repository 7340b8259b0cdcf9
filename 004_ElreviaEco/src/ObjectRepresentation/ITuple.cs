using System;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// An type that represents the IClassifier when the class is implementation of a UmlRt.Tuple.
	/// </summary>
	public interface ITuple : IFeatured 
	{
        /// <summary>
        /// The tuple type that describes the tuple's parts.
        /// </summary>
        UmlRt.ITupleType UmlTupleType {get;}
	}
}
