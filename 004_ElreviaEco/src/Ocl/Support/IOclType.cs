/*
 * Describes an OCL type. It answers kind queries, sameness and conformance, and gives element and
 * collection types for lists. It also builds the four collection kinds from itself, finds the
 * least common type, and exposes its UML classifier.
 */
using System;

using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Ocl.Support
{
	public interface IOclType
	{
		string Name();
		
		// Type queries
		bool IsListType();
		bool IsObjectListType();
		bool IsObjectType();
		bool IsPrimitiveType();
		bool IsEnumType();
		bool IsSimpleType();
		
		bool IsSameType(IOclType oclType);
		bool ConformsTo(IOclType oclType);
		bool HasUmlType();
		
		// List Type Queries
		IOclType CollectionType{get;}
		IOclType ElementType{get;}

		// Collection Types
		IOclType BagType();
		IOclType SetType();
		IOclType SequenceType();
		IOclType OrderedSetType();

		IOclType LeastCommonType(IOclType oclType);
		IClassifier UMLType{get;}
	}
}
