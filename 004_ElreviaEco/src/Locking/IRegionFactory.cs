using System.Collections;

using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Locking
{
	/// <summary>
	/// An interface for creating regions based on objects and members
	/// </summary>
	public interface IRegionFactory
	{
		/// <summary>
		/// Gets the regions for the specified locator
		/// </summary>
		/// <param name="locator">The locator of the object for which to look for regions</param>
		/// <returns>An <see cref="ArrayList"/> of regions</returns>
		ArrayList GetRegionsForObject(Locator locator);
		
		/// <summary>
		/// Gets regions for the specified locator and structural feature
		/// </summary>
		/// <param name="locator">The locator of the object</param>
		/// <param name="structuralFeature">The member of the object to look for regions</param>
		/// <returns>An <see cref="ArrayList"/> of regions</returns>
		ArrayList GetRegionsForMember(Locator locator, IStructuralFeature structuralFeature);
	}
}
