/*
 * Pairs an attribute with a value; IEcoState.Representation exposes these parts as a collection.
 */
namespace Elrevia.Eco.UmlRt
{
	using System;

	/// <summary>
	/// StateRepresentationPart
	/// </summary>
	public interface IStateRepresentationPart
	{
		IAttribute Attribute
		{
			get;
		}
		object Value 
		{
			get;
		}	
	}
}
