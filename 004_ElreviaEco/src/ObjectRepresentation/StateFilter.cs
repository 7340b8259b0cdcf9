using System;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// The different kind of States there can be. The flags attribute is
	/// active upon this enum and support OR style merging of State kinds.
	/// </summary>
    [Flags]
	public enum StateFilter {
        /// <summary>
		/// Represents the AND/OR states. Simple and Composite states can
		/// both exists at the same time in the same statemachine.
		/// </summary>
		Simple = 0x01, 
		/// <summary>
		/// Represents single layered composites states. Only composite states
		/// on one level can exist at the same time in the same statemachine.
		/// </summary>
		SingleComposite = 0x02, 
		/// <summary>
		/// Represents orthogonal composite states. Several levels of composite
		/// states can exist 
		/// </summary>
		Orthogonal = 0x04, 
		/// <summary>
		/// Represents any state in the requested statemachine, but not asking
		/// for any inner statenachine states.
		/// </summary>
		Recursive = 0x08, 
		/// <summary>
		/// Represents the AND/OR states. Simple and Composite states can
		/// both exists at the same time in the same statemachine.
		/// </summary>
		AllTopLevel = Simple | SingleComposite | Orthogonal,
		/// <summary>
		/// Represents evry state in the statemachine.
		/// </summary>
		All = AllTopLevel | Recursive
	}
}
