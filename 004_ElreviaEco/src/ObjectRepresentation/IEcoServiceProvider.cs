using System;

using Elrevia.Eco.Services;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// Provides access to Eco Services. The services are created by the EcoSpace or the EcoService.
	/// </summary>
	public interface IEcoServiceProvider
	{
		/// <summary>
		/// Returns the service registered for serviceType.
		/// </summary>
		object GetEcoService(System.Type serviceType);
	}
}
