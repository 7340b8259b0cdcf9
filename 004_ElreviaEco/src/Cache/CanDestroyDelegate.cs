/*
 * Declares the callback that receives a Locator and a CanDestroyResult.
 */
using Elrevia.Eco.Framework;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Cache
{
	public delegate void CanDestroyDelegate(Locator locator,
		CanDestroyResult result);
}
