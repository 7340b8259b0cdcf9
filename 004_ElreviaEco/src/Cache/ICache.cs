/*
 * Declares the object cache that other layers share. Objects are identified by Locator and mapped
 * to and from DataRepresentation ObjectIds. Each object carries an existence state, a persistence
 * state, a timestamp, and per-member current and fetched values, order numbers and persistence
 * states. Callers create and destroy objects, rewrite ids one at a time with SetObjectId or in
 * bulk with a translation list, and listen for value, existence, dirty and locator-added events.
 * CanDestroy hands listeners a CanDestroyResult.
 */
using Elrevia.Eco.Framework;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Cache
{
	public interface ICache
	{
		Locator[] GetAllLocators();

		/// <summary>
		/// Changes all objectIds for the type defined by the idTranslationList
		/// to its translated values.
		/// </summary>
		void ApplyTranslationList(DataRepresentation.IdTranslationList idTranslationList);

		void SetObjectId(Locator locator, DataRepresentation.ObjectId newId);
		
		/// <summary>
		/// ValueChangedDelegate resolves to the Cache delegate taking a Locator and feature, not
		/// the Framework one taking an IProperty.
		/// </summary>
		event ValueChangedDelegate ValueChanged;
		event LocatorEventHandler ExistenceChanged;
		event LocatorEventHandler LocatorAdded;
		event LocatorEventHandler DirtyChanged;
		event CanDestroyDelegate CanDestroy;
		
		/// <summary>
		/// Ensure that there is a Locator for the ObjectId.
		/// </summary>
		Locator GetEnsuredLocatorById(DataRepresentation.ObjectId objectId);
		Locator GetLocatorById(DataRepresentation.ObjectId objectId);
		DataRepresentation.ObjectId GetIdByLocator(Locator locator);
		
		Locator CreateNewObject(IClass class_);
		void DestroyObject(Locator locator);
		
		IClass GetUmlClass(Locator locator);
		
		/// <summary>
		/// ExistenceState resolves to the Cache enum, so its values are NotCreated, Existing or
		/// Deleted rather than the DataRepresentation set.
		/// </summary>
		void SetExistenceState(Locator locator, ExistenceState value);
		ExistenceState GetExistenceState(Locator locator);
		void SetPersistenceState(Locator locator, PersistenceState value);
		PersistenceState GetPersistenceState(Locator locator);
		
		bool IsPersistent(Locator locator);
		
		bool IsDirty(Locator locator);
		bool Contains(Locator locator);
		
		// Timestamping of objects and members
		
		int GetTimestamp(Locator locator);
		void SetTimestamp(Locator locator, int value);
		
		// Order No handling.
		
		void SetCurrentOrderNo(Locator locator, IStructuralFeature structuralFeature, int orderNo);
		/// <summary>
		/// Sets the order number on both the current and fetched side in one call, as
		/// SetCurrentAndFetchedValue does for values.
		/// </summary>
		void SetCurrentAndFetchedOrderNo(Locator locator, IStructuralFeature structuralFeature, int orderNo);
		
		int GetCurrentOrderNo(Locator locator, IStructuralFeature structuralFeature);
		
		// Member Value Handling
		
		PersistenceState GetMemberPersistenceState(Locator locator, IStructuralFeature structuralFeature);
		void SetMemberPersistenceState(Locator locator, IStructuralFeature structuralFeature, PersistenceState value);
		
		// Current Value Handling
		object GetCurrentValue(Locator locator, IStructuralFeature structuralFeature);
		void SetCurrentValue(Locator locator, IStructuralFeature structuralFeature, object value);
		
		// Fetched Value Handling
		object GetFetchedValue(Locator locator, IStructuralFeature structuralFeature);
		/// <summary>
		/// Lets callers ask whether a fetched value exists without reading it through
		/// GetFetchedValue.
		/// </summary>
		bool GetMemberHasFetchedValue(Locator locator, IStructuralFeature structuralFeature);
		int GetFetchedOrderNo(Locator locator, IStructuralFeature structuralFeature);
		
		void SetFetchedValue(Locator locator, IStructuralFeature structuralFeature, object value);
		
		// Miscellaneous Methods
		void SetCurrentAndFetchedValue(Locator locator, IStructuralFeature structuralFeature, object value);
		
	} // ICache
}
