namespace Elrevia.Eco.Cache
{
	/// <summary>
	/// Encapsulates an abstract Locator.
	/// <seealso cref="CanDestroyResult"/>
	/// </summary>
	public abstract class Locator
	{
		/// <summary>
		/// Default (base) constructor.
		/// </summary>
		protected Locator()
        {
        }
	}
}
