namespace Elrevia.Eco.UmlRt
{
	/// <summary>
	/// Represents runtime Eco correspondence to the IClassifier, to make possible processing of all
	/// Eco classifiers together, as they implement this interface.
	/// </summary>
	public interface IEcoClassifier
	{
		///<summary>
		/// It returns least common type of compared classifier and the current classifier
		///</summary>
		/// <param name="classifier">classifier to compare with left classifier</param>
		IClassifier LeastCommonType(IClassifier classifier);

		///<summary>
		/// It returns if current classifier conforms to the left classifier
		///</summary>
		/// <param name="classifier">classifier</param>
		bool ConformsTo(IClassifier classifier);

		///<summary>
		/// It returns if current classifier is a (kind of) specifed type
		///</summary>
		/// <param name="classifier">classifier</param>
		bool IsA(IClassifier classifier);

		///<summary>
		/// It converts the specified value from any eco supported type to the left type, atypical
		/// for primitive types, otherwise the same as LeastCommonType
		/// </summary>
		/// <param name="value">value to convert</param>
		/// <param name="toType">type to convert the value to</param>
		/// <returns>converted value</returns>
		object ConvertAsObject(object value, IClassifier toType);

		/// <summary>
		/// Returns the type system of the classifier
		/// </summary>
		IEcoTypeSystem TypeSystem { get; }

		/// <summary>
		/// Returns whether the classifier is abtsract
		/// </summary>
		bool IsAbstract { get; }
	}
}
