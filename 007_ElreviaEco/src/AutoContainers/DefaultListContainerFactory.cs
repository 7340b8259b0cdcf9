using Elrevia.Eco.UmlRt;
using Elrevia.Eco.ObjectRepresentation;
using System.Windows.Forms;

namespace Elrevia.Eco.AutoContainers 
{
	/// <summary>
	/// Factory for generating default list form container for containers
	/// </summary>
	public class DefaultListContainerFactory : IAutoContainerFactory
	{
		/// <summary>
		/// Returns a default auto container
		/// </summary>
		public IAutoContainer AutoContainer
		{
			get
			{
				// Each read builds a new form, so callers never share one instance.
				return (IAutoContainer)new DefaultAutoListForm();
			}
		}

		/// <summary>
		/// Returns whether the factory matches this container
		/// </summary>
		public bool Matches(IModelElement modelElement)
		{
			return (modelElement as ICollectionType) != null;
		}
	}
}
