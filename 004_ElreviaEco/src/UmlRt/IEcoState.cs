/*
 * Combines the vertex and region-container views of a state and adds its representation parts.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IEcoState : IEcoVertex, IEcoRegionContainer
	{
		IStateRepresentationPartCollection Representation
		{
			get;
		}

	}


}
