using System;

namespace Elrevia.Eco.Framework 
{
	/// <summary>
	/// Separate from the ValueChangedDelegate in Elrevia.Eco.Cache, which takes a locator and a
	/// feature instead of a property.
	/// </summary>
	public delegate void ValueChangedDelegate(ObjectRepresentation.IProperty prop, EventArgs args);
	
	/// <summary>
	/// Reads derived member values and tells whether a property is derived, raising ValueChanged
	/// when a derived value changes.
	/// </summary>
	public interface IDerivedMemberManager 
	{
		object GetMemberValue(ObjectRepresentation.IProperty prop);
		bool GetIsDerived(ObjectRepresentation.IProperty prop);
		event ValueChangedDelegate ValueChanged;
	}
}
