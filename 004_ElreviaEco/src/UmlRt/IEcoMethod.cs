namespace Elrevia.Eco.UmlRt
{
	using System.Reflection;  	
	
	/// <summary>
	/// A representation for simple methods.
	/// </summary>
	public interface IEcoMethod: IEcoFeature
	{
		/// <summary>
		/// A representation for the .net method info of method
		/// </summary>
		MethodInfo MethodInfo { get; }

		/// <summary>
		/// Specifies whether method is trigger
		/// </summary>
		bool IsTrigger{ get; }

		/// <summary>
		/// Determines if the method is implemented via .NET methods (false) or through
		/// the activity graphs (true),
		/// </summary>
		bool IsImplementedAsActivity { get; }

		/// <summary>
		/// Specifies whether the method can be called from eco runtime
		/// </summary>		
		bool IsEcoCallable { get; }
  
		/// <summary>
		/// Represents the UML behavior for the method implementation. The method body.
		/// </summary>
		/// <remarks>
		/// Only possible if IsImplementedAsActivity is equal to true.
		/// </remarks>
		IActivity  Implementation { get; }

		/// <summary>
		/// Represents the method precondition
		/// </summary>
		IExpression Precondition { get; }

		/// <summary>
		/// Represents the connected method as trigger
		/// </summary>
		IMethodTrigger Trigger {get;}
	}
}
