namespace Elrevia.Eco.Services
{
	using System;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Persistence;

	/// <summary>
	/// Reads historical versions of elements and converts between versions and times.
	/// </summary>
	public interface IVersionService
	{
		/// <summary>
		/// Returns element as it was at the given version.
		/// </summary>
		IElement GetVersion(int version, IElement element);
		int ElementVersion(IElement element);
		int VersionAtTime(DateTime time);
		DateTime TimeForVersion(int version);

		int CurrentVersion {get;}
		/// <summary>
		/// The highest version held in storage.
		/// </summary>
		int MaxSavedVersion{get;}

		/// <summary>
		/// Retrieve objects that have been changed in the history
		/// starting at version <code>startversion</code> and up to
		/// and including version <code>stopversion</code>.
		/// Detect only changes that are applicable to the supplied members.
		/// </summary>
		/// <param name="objects">the objects to retrieve history for</param>
		/// <param name="startVersion">lower bound for when change occurred</param>
		/// <param name="stopVersion">upper bound for when change occurred</param>
		/// <param name="members">members whose changes to detect</param>
		/// <returns>Condition that retrieves the objects which matches the criteria</returns>
		AbstractCondition GetChangePointCondition(IObjectList objects, int startVersion, int stopVersion, string[] members);

		/// <summary>
		/// Retrieve objects that have been changed in the history
		/// starting at version <code>startversion</code> and up to
		/// and including version <code>stopversion</code>.
		/// </summary>
		/// <param name="objects">the objects to retrieve history for</param>
		/// <param name="startVersion">lower bound for when change occurred</param>
		/// <param name="stopVersion">upper bound for when change occurred</param>
		/// <returns>Condition that retrieves the objects which matches the criteria</returns>
		AbstractCondition GetChangePointCondition(IObjectList objects, int startVersion, int stopVersion);

		/// <summary>
		/// Retrieve the object if, in its history, any of the applicable members
		/// has been changed within the given version range.
		/// </summary>
		/// <param name="obj">Object in question</param>
		/// <param name="startVersion">StartVersion, become smaller version id</param>
		/// <param name="stopVersion">EndVersion, become larger version id</param>
		/// <param name="members">Name of changed member</param>
		AbstractCondition GetChangePointCondition(IObject obj, int startVersion, int stopVersion, string[] members);

		/// <summary>
		/// Retrieve the object if, in its history, it has been changed
		/// within the given version range.
		/// </summary>
		AbstractCondition GetChangePointCondition(IObject obj, int startVersion, int stopVersion);
	}
}
