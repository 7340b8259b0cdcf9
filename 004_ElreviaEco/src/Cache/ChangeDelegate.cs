using Elrevia.Eco.Framework;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Cache
{
	/// <summary>
	/// A delegate that may be called for messages, pertaining to
	/// a specific situation.
	/// </summary>
	public delegate void ChangeDelegate(string message);
}
