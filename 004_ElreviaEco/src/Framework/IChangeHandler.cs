using System;

using Elrevia.Eco.Cache;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Framework
{
	/// <summary>
	/// Collects changes as they happen, hands them out through GetChanges and carries them all out
	/// with ApplyAll.
	/// </summary>
	public interface IChangeHandler
	{
        /// <summary>
        /// Add a member change
        /// </summary>
        /// <param name="locator">The Member to be changed</param>
        /// <param name="feature">The changed feature</param>
		void AddMemberChanged(Locator locator, IStructuralFeature feature);
        
        /// <summary>
        /// Add an ObjectCreated
        /// </summary>
        /// <param name="obj">The Id of the Created Object</param>
		void AddObjectCreated(ObjectId obj);
        
        /// <summary>
        /// Add an ObjectDeleted
        /// </summary>
        /// <param name="locator">The to be deleted Object</param>
		void AddObjectDeleted(Locator locator);
		/// <summary>
		/// Records a link whose stored value clashes with newValue on the given association end.
		/// </summary>
		void AddLinkConflict(Locator locator, IAssociationEnd end, Locator newValue);
        /// <summary>
        /// Marks every object as changed instead of naming each one.
        /// </summary>
        void AddAllChanged();
		IChange[] GetChanges();

		void ApplyAll();
	}
}
