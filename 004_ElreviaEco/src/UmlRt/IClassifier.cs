/*
 * A model classifier with its CLR type, subtypes and supertypes, features, category, ECO details
 * and a collection type.
 */
namespace Elrevia.Eco.UmlRt
{
	using System;

	public interface IClassifier : IModelElement
	{
		System.Type ObjectType { get; }

		IClassifierCollection SubTypes { get; }

		IClassifierCollection SuperTypes { get; }

		IFeatureCollection Features { get; }

		ClassifierType ClassifierType { get; }

		IEcoClassifier EcoClassifier { get; }

		ICollectionType CollectionType { get; }
	}
}
