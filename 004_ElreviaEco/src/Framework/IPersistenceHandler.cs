using System;
using System.Collections;

using Elrevia.Eco.Cache;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Framework
{
	/// <summary>
	/// Provides the ability to save and retreive information from the ICache
	/// to the external data storage device.
	/// </summary>
	public interface IPersistenceHandler
	{
		#region Version Management
		/// <summary>
		/// Version numbers and points in time map to each other, for reading objects as they were
		/// at a saved version.
		/// </summary>
		int MaxSavedVersion { get; }
		DateTime TimeForVersion(int version);
		int VersionAtTime(DateTime time);
		#endregion
		/// <summary>
		/// The members argument narrows the fetch to those members of each object.
		/// </summary>
		void Fetch(Locator[] objects, int[] members);
		void Fetch(Locator[] objects);
		void Fetch(Locator obj);
		void Fetch(Locator obj, IStructuralFeature feature);
        /// <summary>
        /// When validateOnly is true, the enclosure of the given locators is checked instead of
        /// being made complete.
        /// </summary>
        bool EnsureEnclosure(ArrayList locators, bool validateOnly);
        /// <summary>
        /// maxAnswers and offset page through the ids that match the condition.
        /// </summary>
        ArrayList GetAllWithCondition(AbstractCondition condition, int maxAnswers,int offset);

        /// <summary>
        /// This method updates the database with the supplied locators in the same transaction.
        /// </summary>
        /// <remarks>
        /// None of the member are fetched upon subsequent calls to Fetch of the updated members.
        /// </remarks>
        /// <param name="locators">The locators to update the Database with</param>
        void UpdateDatabaseWithList(Locator[] locators);
        /// <summary>
        /// Tells whether this handler writes to storage at all.
        /// </summary>
        bool IsPersistent { get; }
		
		/// <summary>
		/// Only when SupportsSync is true does RetrieveChanges pick up changes made by other
		/// writers and raise ObjectsUpdated.
		/// </summary>
		bool SupportsSync { get; }
		void RetrieveChanges();
		event LocatorArrayEventHandler ObjectsUpdated;

		/// <summary>
		/// Fetches in empty links for the list of objects, and the specific link
		/// This method will fetch links for the objects 'list' on a specific
		/// 'LinkName' in one operation.
		/// </summary>
		/// <param name="objects">Objects to fetch links for</param>
		/// <param name="LinkName">The name of the link to fetch</param>
		void FetchLinksWithObjects(Locator[] objects, string LinkName);

	}
	/// <summary>
	/// Raised with the whole set of locators updated in one round.
	/// </summary>
	public delegate void LocatorArrayEventHandler(object sender, LocatorCollectionEventArgs args);
}
