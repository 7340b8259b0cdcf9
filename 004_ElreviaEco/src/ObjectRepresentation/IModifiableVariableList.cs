using System;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation {
	/// <summary>
	/// A VariableFactory that allows variables to be created in a ListStyle. The
	/// IModifiableVariableList instances are used for creating variable lists of
	/// variables that should be used from one of the IOcl methods that takes a 
	/// variable list as a parameter.	
	/// </summary>
	public interface IModifiableVariableList : IExternalVariableList {
		/// <summary>
		/// The overloads add a variable from an existing element, a UML type or a .NET type.
		/// </summary>
		void Add(string name,IElement element);
		void Add(string name, IClassifier umlType);
		void Add(string name, Type t);
		/// <summary>
		/// Adds a named value fixed at the time it is added.
		/// </summary>
		void AddConstant(string name, object value);
		void Remove(string name);
		void RemoveAt(int i);
    }
}
