namespace Elrevia.Eco.UmlRt
{
using System;

///<summary>
/// Parameter represents an argument of an operation. Ordinarily operations only need to be specified by giving their names. However, each parameter also has a name which serves as a label within the context of the operation. Parameters also may have defaults and return types. A TypeDescriptor is simply a descriptor that specifies the type of a Parameter.
///<p>
/// Parameter effectively allows a Operation to be defined as a messaging interface and used to specify signals and other generic events. Several instances may use the same Parameter to receive similar events. Each instance may respond to the event in a different way depending on the definition of its state machine.
/// <hr/>
/// <b>Inherits from: </b><see cref="IModelElement"/>
///</summary>
public interface IParameter : IModelElement
{
	
	/// <summary>
	/// Whether the argument is passed in, out, or both ways.
	/// </summary>
	ParameterDirectionKind Kind
	{
		get;
	}

	/// <summary>
	/// The UML classifier expected for this parameter.
	/// </summary>
	IClassifier Type
	{
		get;
	}

	
}

}
