using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Framework
{
	/// <summary>
	/// The Activation state of the EcoSpace Parts
	/// </summary>
	public enum EcoSpacePartState
	{
		/// <summary>
		/// EcoSpacePart has not yet been activated
		/// </summary>
		Inactive,
		/// <summary>
		/// EcoSpacePart is in the process of becoming active
		/// </summary>
		Activating,
		/// <summary>
		/// EcoSpacePart has been activated
		/// </summary>
		Active,
		/// <summary>
		/// EcoSpacePart is in the progress of being deactivated
		/// </summary>
		Deactivating
	}
}
