/*
 * Category of a classifier, read from IClassifier.ClassifierType.
 */
namespace Elrevia.Eco.UmlRt
{
	using System;

	public enum ClassifierType
	{
		Class,
		Collection,
		Primitive,
		Enumeration,
		Tuple
	}
}
