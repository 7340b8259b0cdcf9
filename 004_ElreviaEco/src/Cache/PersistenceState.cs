using Elrevia.Eco.Framework;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Cache
{
	/// <summary>
	/// This is an enumeration of all the valid persistence
	/// states for an object.
	/// </summary>
	public enum PersistenceState
	{
		/// <summary>
		/// The data in the Cache is the exactly the same as the
		/// latest values retrieved from the persistence device.
		/// </summary>
		Current,
		/// <summary>
		/// The data in the Cache have been modified, and has not
		/// yet been sent to the persistence device.
		/// </summary>
		Modified,
		/// <summary>
		/// The data has been changed in the persistence device
		/// and we don't know what the data is, thus the Cache
		/// contains false values.
		/// </summary>
		Invalid,
		/// <summary>
		/// The state is only used internally for members which are
		/// not to be stored, such as derived attributes.
		/// </summary>
		Transient
	}
}
