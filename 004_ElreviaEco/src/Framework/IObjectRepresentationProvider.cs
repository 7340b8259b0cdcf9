using System.Collections;

using Elrevia.Eco.Cache;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;


namespace Elrevia.Eco.Framework
{
	/// <summary>
	/// This is a root interface which is used as a common root interface between the different
	/// layers. It needs to be on all instances to be able to connect instances from different layers.
	/// </summary>
	public interface IObjectRepresentationProvider 
	{
		/// <summary>
		/// Converts between cache locators and object instances, so one layer can pass objects to
		/// another.
		/// </summary>
		Locator LocatorForIObject(IObjectInstance obj);
		IObjectInstance IObjectForLocator(Locator locator);
		Locator[] IObjectListToLocatorArray(IObjectList objectList);
		/// <summary>
		/// The umlClass argument gives the class of the list that is built from the locators.
		/// </summary>
		IObjectList LocatorCollectionToIObjectList(ICollection locators, IClass umlClass);
	}
}
