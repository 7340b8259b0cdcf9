namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// This interface represent an IObject is has an reference to another IObject. A ObjectReference only
	/// supports as single representation, this means that only one member can point to it at the time.
	/// </summary>
	public interface IObjectReference : IObject
	{
		/// <summary>
		/// The referenced object; unlike the get-only property on IObject, it can be set here.
		/// </summary>
		IObjectInstance ObjectInstance{get; set;}
	}
}
