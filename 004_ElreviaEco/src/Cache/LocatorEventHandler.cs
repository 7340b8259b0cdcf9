/*
 * Event handler signature carrying a LocatorEventArgs for locator-level cache events.
 */
namespace Elrevia.Eco.Cache
{
    public delegate void LocatorEventHandler(object sender, LocatorEventArgs args);
}
