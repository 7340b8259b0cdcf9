using Elrevia.Eco.Framework;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Cache
{
	/// <summary>
	/// This is an enumeration of all the valid existence states for
	/// an object.
	/// </summary>
	public enum ExistenceState
	{
		/// <summary>
		/// The object do not exist and has never been saved.
		/// </summary>
		NotCreated,
		/// <summary>
		/// The object exists and may have been saved.
		/// </summary>
		Existing,
		/// <summary>
		/// The object was saved and it has now been deleted.
		/// </summary>
		Deleted
	}
}
