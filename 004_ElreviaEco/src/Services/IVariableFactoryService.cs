namespace Elrevia.Eco.Services
{
	using System;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// Creates variables, constants, object lists and variable lists that expressions can use.
	/// </summary>
	public interface IVariableFactoryService
	{
		IElement CreateVariable(IClassifier classifier);

		IElement CreateVariable(Type type);

		IElement CreateVariable(string typeName);

		/// <summary>
		/// The classifier sets the constant's type, where the other overload is given no
		/// classifier.
		/// </summary>
		IElement CreateConstant(IClassifier classifier, object asObject);

		IElement CreateConstant(object asObject);

		/// <summary>
		/// Creates an untyped object list which allows duplicates (or not, if the parameter 
		/// allowDuplicates is false)
		/// </summary>
		/// <param name="allowDuplicates">Parameter which allows duplicate entries in the list</param>
		IObjectList CreateUntypedObjectList(bool allowDuplicates);

		/// <summary>
		/// Creates an object list typed to a particular modeled class, which allowsduplicates
		/// if allowDuplicates is true.
		/// </summary>
		/// <param name="umlClass">Represents the modeled Umlclass the list is typed after.</param>
		/// <param name="allowDuplicates">Parameter allowing or disallowing duplicate entries in the list</param>
		IObjectList CreateTypedObjectList(IClass umlClass, bool allowDuplicates);

		/// <summary>
		/// Creates an object list typed to a particular Type (eg. Assembly Type), which allows duplicates
		/// if allowDuplicates is true.
		/// </summary>
		/// <param name="type">Type (eg. Assembly Type) the list is typed after.</param>
		/// <param name="allowDuplicates">Parameter allowing or disallowing duplicate entries in the list</param>
		IObjectList CreateTypedObjectList(Type type, bool allowDuplicates);

		/// <summary>
		/// Creates an untyped element collection which allows duplicates (or not, if the parameter 
		/// allowDuplicates is false)
		/// </summary>
		/// <param name="allowDuplicates">Parameter allowing or disallowing duplicate entries in the element collection</param>
		IElementCollection CreateUntypedElementCollection(bool allowDuplicates);

		/// <summary>
		/// The overloads that take a name create a list holding a single named variable.
		/// </summary>
		IModifiableVariableList CreateVariableList();

		IModifiableVariableList CreateVariableList(string name, object valueAsObject);

		IModifiableVariableList CreateVariableList(string name, IElement value);

		IModifiableVariableList CreateVariableList(string name, IClassifier classifier);

		IModifiableVariableList CreateVariableList(string name, Type type);

		/// <summary>
		/// Use this where a call needs variables but none are involved.
		/// </summary>
		IExternalVariableList EmptyVariableList { get; }

		IObjectInstance NullReference { get; } 
	}
}
