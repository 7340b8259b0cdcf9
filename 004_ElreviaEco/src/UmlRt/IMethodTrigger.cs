/*
 * A trigger tied to a method, which is reached through Method.
 */
namespace Elrevia.Eco.UmlRt
{
public interface IMethodTrigger : ITrigger
{
	
	IMethod Method
	{
		get;
	}
}

}
