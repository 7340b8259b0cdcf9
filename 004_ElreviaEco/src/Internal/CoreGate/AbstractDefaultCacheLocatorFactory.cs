namespace Elrevia.Eco.Internal.CoreGate
{
	/// <summary>
	/// Makes the locators the default cache keeps its objects under.
	/// </summary>
	public abstract class AbstractDefaultCacheLocatorFactory
	{
		public abstract IDefaultCacheLocatorInternal CreateLocator();
	}
}
