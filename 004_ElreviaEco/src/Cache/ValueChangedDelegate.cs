using System;
using Elrevia.Eco.Framework;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Cache
{
	/// <summary>
	/// Delegate for notification for value changes.
	/// </summary>
	public delegate void ValueChangedDelegate(Locator locator, IStructuralFeature feature);
}
