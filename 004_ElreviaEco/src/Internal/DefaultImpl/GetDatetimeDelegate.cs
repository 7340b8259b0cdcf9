using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Services;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.ORMapping;

namespace Elrevia.Eco.Internal.DefaultImpl
{
	/// <summary>
	/// Creates Version or timestamp from Version or time
	/// </summary>
	public delegate System.DateTime GetDateTimeDelegate();
}
