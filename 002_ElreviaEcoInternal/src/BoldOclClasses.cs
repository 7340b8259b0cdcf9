/*
 * Models the types that OCL expression checking works with. A TOclType either wraps a UML
 * classifier or is one of six shared pseudo-types built once in the static constructor: any value,
 * type, any object, the two untyped collections and the enum literal. Pseudo-types carry only a
 * display name. The Is* predicates, OclConformsTo and LeastCommonType first compare against those
 * shared instances and otherwise defer to the classifier and its EcoClassifier. CollectionType and
 * ElementType move between element and collection types, mapping the pseudo-types onto each other.
 * TBoldOclSymbolParameters holds the argument values, result and subscriber pair for one operation
 * call, and both classes carry Delphi-style object helpers that forward to TObjectHelper.
 */
namespace Elrevia.Eco.Internal
{
	using Elrevia.Eco.Internal.Units;
	using Elrevia.Eco.Ocl.Support;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;
	using Elrevia.Delphi;
	using System;
	using System.Runtime.InteropServices;

	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public class TOclType : IInternalTypeAccess, IOclType
	{
		/// <summary>
		/// Default is the only member; the protected constructor takes it but never reads it.
		/// </summary>
		public enum ConstructFlags : byte {Default}
		
		/// <summary>
		/// The wrapped classifier; null marks a pseudo-type, which sends every predicate to its
		/// comparison against the shared instances and makes UMLType throw.
		/// </summary>
		internal IClassifier fUMLTYpe;
		/// <summary>
		/// Display name: the classifier's Name for wrapped types, or literal text such as
		/// "&lt;Any&gt;" for pseudo-types.
		/// </summary>
		internal string fName;
		
		/// <summary>
		/// Predicates recognise pseudo-types by comparing against these exact objects, so another
		/// TOclType built with the same name is not treated as one of them.
		/// </summary>
		private static TOclType C_AnyInstance;
		private static TOclType C_TypeInstance;
		
		private static TOclType C_ObjectInstance;
		private static TOclType C_AnyListInstance;
		private static TOclType C_ObjectListInstance;
		private static TOclType C_EnumLiteralInstance;

		/// <summary>
		/// Accepts only IInternalTypeAccess implementations, unwraps them to their TOclType and
		/// runs OclConformsTo; any other IOclType, null included, raises ArgumentException with the
		/// boeParameterIsNotTOclType resource text.
		/// </summary>
		public bool ConformsTo(IOclType OclType)
		{
			bool Result;
			if (OclType is IInternalTypeAccess)
			{
				IInternalTypeAccess TypeAccess = (IInternalTypeAccess)OclType;
				Result = OclConformsTo(TypeAccess.GetType());
			}
			else
			{
				throw new ArgumentException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeParameterIsNotTOclType"), "OclType");
			}
			return Result;
		}
		
		/// <summary>
		/// The explicit IOclType members forward to the TOclType-returning CollectionType and
		/// ElementType and raise the same exceptions they do.
		/// </summary>
		IOclType IOclType.CollectionType
		{
			get
			{
				IOclType Result;
				Result = CollectionType();
				return Result;
			}
		}
		
		IOclType IOclType.ElementType
		{
			get
			{
				IOclType Result;
				Result = ElementType();
				return Result;
			}
		}

		public string Name()
		{
			string Result;
			Result = fName;
			return Result;
		}

		/// <summary>
		/// Satisfies IInternalTypeAccess by returning the instance itself; on a TOclType reference
		/// it hides object.GetType, so callers get the OCL type and not a System.Type.
		/// </summary>
		public TOclType GetType()
		{
			TOclType Result;
			Result = this;
			return Result;
		}
        
		/// <summary>
		/// Builds a pseudo-type that has a name and no classifier.
		/// </summary>
		[TIdentifier("InternalCreate")]
		protected TOclType(string Name, [In, DefaultParameterValue(ConstructFlags.Default)] ConstructFlags flags)
		{
			fName = Name;
		}

		/// <summary>
		/// Null is rejected because a null fUMLTYpe would turn the result into a nameless
		/// pseudo-type.
		/// </summary>
		public TOclType(IClassifier UMLType)
		{
			if (UMLType == null)
			{
				throw new ArgumentNullException("UMLType");
			}
			fUMLTYpe = UMLType;
			fName = UMLType.Name;
		}

		/// <summary>
		/// Leaves both name and classifier null, so the instance reports no UML type and matches
		/// none of the shared pseudo-types.
		/// </summary>
		public TOclType()
		{
		}

		/// <summary>
		/// Runs once before first use, so each static accessor below hands out the same instance on
		/// every call.
		/// </summary>
		static TOclType()
		{
			TOclType.C_AnyInstance = new TOclType("<Any>", ConstructFlags.Default);
			TOclType.C_TypeInstance = new TOclType("<Type>", ConstructFlags.Default);
			TOclType.C_ObjectInstance = new TOclType("<Any Object>", ConstructFlags.Default);
			TOclType.C_AnyListInstance = new TOclType("Collection(<Any>)", ConstructFlags.Default);
			TOclType.C_ObjectListInstance = new TOclType("Collection(<Any Object>)", ConstructFlags.Default);
			TOclType.C_EnumLiteralInstance = new TOclType("<Enum Literal>", ConstructFlags.Default);
		}

		public static TOclType AnyType()
		{
			TOclType Result;
			Result = TOclType.C_AnyInstance;
			return Result;
		}

		public static TOclType TypeType()
		{
			TOclType Result;
			Result = TOclType.C_TypeInstance;
			return Result;
		}

		public static TOclType AnyListType()
		{
			TOclType Result;
			Result = TOclType.C_AnyListInstance;
			return Result;
		}
		
		public static TOclType ObjectListType()
		{
			TOclType Result;
			Result = TOclType.C_ObjectListInstance;
			return Result;
		}
		
		public static TOclType AnyObjectType()
		{
			TOclType Result;
			Result = TOclType.C_ObjectInstance;
			return Result;
		}
		
		public static TOclType EnumLiteralType()
		{
			TOclType Result;
			Result = TOclType.C_EnumLiteralInstance;
			return Result;
		}

        // Checks whether a type is a listtype
		public bool IsListType()
		{
			bool Result;
			// Wrapped types decide by classifier kind; a pseudo-type counts as a list only when it
			// is one of the two untyped collection instances.
			if (fUMLTYpe != null)
			{
                Result = fUMLTYpe.ClassifierType == ClassifierType.Collection;
			}
			else
			{
				Result = object.Equals(this, AnyListType()) || object.Equals(this, ObjectListType());
			}
			return Result;
		}
        
		/// <summary>
		/// True for the shared untyped object collection, or for a UML collection whose element
		/// classifier is a class; AnyListType and collections of primitives or enums give false.
		/// </summary>
		public bool IsObjectListType()
		{
			bool Result;
			Result = false;
			if (object.Equals(this, ObjectListType()))
			{
				Result = true;
       		}
            else if (fUMLTYpe != null) 
            {
                // The && evaluates the ICollectionType cast only after the kind check has
                // confirmed a collection.
                Result = ((fUMLTYpe.ClassifierType == ClassifierType.Collection) && (((ICollectionType)fUMLTYpe).ElementType.ClassifierType == ClassifierType.Class));
            }
			return Result;
		}
		
		public bool IsObjectType()
		{
			bool Result;
			if (fUMLTYpe != null)
			{
				// AnyObjectType is the only pseudo-type that counts as an object type.
				Result = fUMLTYpe.ClassifierType == ClassifierType.Class;
			}
			else
			{
				Result = object.Equals(this, AnyObjectType());
			}
			return Result;
		}
		
		public bool IsPrimitiveType()
		{
			bool Result;
            // Pseudo-types are never primitive.
            Result = fUMLTYpe != null && fUMLTYpe.ClassifierType == ClassifierType.Primitive;
			return Result;
		}
		
		public bool IsEnumType()
		{
			bool Result;
			// The enum-literal pseudo-type counts as an enum type alongside UML enumerations.
			Result = (fUMLTYpe != null && fUMLTYpe.ClassifierType == ClassifierType.Enumeration) || object.Equals(this, EnumLiteralType());
			return Result;
		}
		
		public bool IsSimpleType()
		{
			bool Result;
			// Simple means primitive or enum, and so includes the enum-literal pseudo-type.
			Result = IsPrimitiveType() || IsEnumType();
			return Result;
		}

		public bool IsSameType(IOclType oclType)
		{
			bool Result;
			TOclType OclType;
			// A pseudo-type matches only itself. Separate wrappers around the same classifier
			// match through the == on UMLType, which matters because LeastCommonType and
			// ElementType create fresh wrappers. Any IOclType that is not a TOclType gives false.
			if (oclType is TOclType)
			{
				OclType = (TOclType)oclType;
				if (object.ReferenceEquals(this, OclType))
				{
					Result = true;
				}
				else
				{
					Result = HasUmlType() && OclType.HasUmlType() && (OclType.UMLType == UMLType);
				}
			}
			else
			{
				Result = false;
			}
			return Result;
		}

        // Calculates whether this type conforms to the supplied type
		public bool OclConformsTo(TOclType OclType)
		{
			bool Result;
			// Branch order matters: a collection target is handled before the Any checks, so the
			// rules further down see only non-collection targets.
			if (object.Equals(this, OclType))
			{
				Result = true;
			}
            else if (OclType.IsListType()) // class conforms to collection type if the classes element type conforms to the element type of the collection
			{
				if (IsListType())
				{
					// Collection to collection compares element types; for example, a UML
					// Collection(Person) checked against AnyListType compares Person with AnyType
					// and succeeds.
					Result = ElementType().OclConformsTo(OclType.ElementType());
				}
				else
				{
					// A single value conforms to a collection whose element type it conforms to;
					// for example, Person checked against Collection(Person) reduces to Person
					// against Person and gives true.
					Result = OclConformsTo(OclType.ElementType());
				}
			}
			else if (object.Equals(OclType, AnyType()))
			{
				// Every type conforms to AnyType, collections included.
				Result = true;
            }
			else if (object.Equals(OclType, AnyObjectType()))
			{
				// Only object types conform to AnyObjectType; a collection of objects does not.
				Result = IsObjectType();
			}
			else if (object.Equals(this, EnumLiteralType()))
			{
				// The enum-literal pseudo-type conforms to every enum type.
				Result = OclType.IsEnumType();
			}
			else if (OclType.HasUmlType() && HasUmlType())
			{
				// When both sides are wrapped, the classifier hierarchy decides; any remaining
				// pseudo-type pairing, such as TypeType against a class, falls through to false.
				Result = UMLType.EcoClassifier.ConformsTo(OclType.UMLType);
			}
			else
			{
				Result = false;
			}
			return Result;
		}
		
		public IOclType LeastCommonType(IOclType OclType)
		{
			IOclType Result;
			IClassifier aLCT;
			// Returns a type that both operands fit under, as narrow as the classifiers allow.
			if (IsSameType(OclType))
			{
				Result = this;
			}
			else if (object.Equals(this, AnyType()) || (OclType.IsSameType(AnyType())) || !HasUmlType() || !OclType.HasUmlType())
			{
				Result = AnyType();
			}
			else if (IsListType())
			{
				// A collection paired with a non-collection gives AnyType here; when only OclType
				// is the collection, the single-value branch below compares the classifiers
				// directly.
				if (!OclType.IsListType())
				{
					Result = AnyType();
				}
				else
				{
					// If either collection conforms to the other, the wider operand is returned
					// unchanged.
					if (UMLType.EcoClassifier.ConformsTo(OclType.UMLType))
					{
						Result = OclType;
					}
					else if (OclType.UMLType.EcoClassifier.ConformsTo(UMLType))
					{
						Result = this;
					}
					else
					{
						// Otherwise the common classifier is wrapped in a new TOclType; when there
						// is none, two object collections fall back to ObjectListType and any
						// other pair to AnyListType.
						aLCT = UMLType.EcoClassifier.LeastCommonType(OclType.UMLType);
						if (aLCT != null)
						{
							Result = new TOclType(aLCT);
						}
						else
						{
							if (IsObjectListType() && OclType.IsObjectListType())
							{
								Result = ObjectListType();
							}
							else
							{
								Result = AnyListType();
							}
						}
					}
				}
			}
			else
			{
				// Single values follow the same ladder, ending in AnyObjectType for two unrelated
				// object types and in AnyType otherwise.
				if (UMLType.EcoClassifier.ConformsTo(OclType.UMLType))
				{
					Result = OclType;
				}
				else if (OclType.UMLType.EcoClassifier.ConformsTo(UMLType))
				{
					Result = this;
				}
				else
				{
					aLCT = UMLType.EcoClassifier.LeastCommonType(OclType.UMLType);
					if (aLCT != null)
					{
						Result = new TOclType(aLCT);
					}
					else
					{
						if (IsObjectType() && OclType.IsObjectType())
						{
							Result = AnyObjectType();
						}
						else
						{
							Result = AnyType();
						}
					}
				}
			}
			return Result;
		}

		public TOclType CollectionType()
		{
			TOclType Result;
			// Wrapped types use the classifier's own CollectionType, AnyObjectType maps to
			// ObjectListType and AnyType maps to AnyListType. TypeType, the enum-literal type and
			// the two collection pseudo-types have no collection type and throw EBoldInternal.
			if (fUMLTYpe != null)
			{
				Result = new TOclType(fUMLTYpe.CollectionType);
			}
			else if (object.Equals(this, AnyObjectType()))
			{
				Result = ObjectListType();
			}
			else if (object.Equals(this, AnyType()))
			{
				Result = AnyListType();
			}
			else
			{
				throw new EBoldInternal("No collection type available");
			}
			return Result;
		}

		public IOclType BagType()
		{
			IOclType Result;
			// BagType, SequenceType, SetType and OrderedSetType expect this to wrap a UML
			// collection: they cast to ICollectionType and take the matching kind from
			// CollectionKinds. A wrapped non-collection throws InvalidCastException, and any
			// pseudo-type throws EBoldInternal.
			if (fUMLTYpe != null)
			{
                Result = new TOclType(((ICollectionType)fUMLTYpe).CollectionKinds.BagType);
			}
			else
			{
				throw new EBoldInternal("No collection type available");
			}
			return Result;
		}

		public IOclType SequenceType()
		{
			IOclType Result;
			if (fUMLTYpe != null)
			{
                Result = new TOclType(((ICollectionType)fUMLTYpe).CollectionKinds.SequenceType);
			}
			else
			{
				throw new EBoldInternal("No collection type available");
			}
			return Result;
		}

		public IOclType SetType()
		{
			IOclType Result;
			if (fUMLTYpe != null)
			{
                Result = new TOclType(((ICollectionType)fUMLTYpe).CollectionKinds.SetType);
			}
			else
			{
				throw new EBoldInternal("No collection type available");
			}
			return Result;
		}

		public IOclType OrderedSetType()
		{
			IOclType Result;
			if (fUMLTYpe != null)
			{
                Result = new TOclType(((ICollectionType)fUMLTYpe).CollectionKinds.OrderedSetType);
			}
			else
			{
				throw new EBoldInternal("No collection type available");
			}
			return Result;
		}

		public TOclType ElementType()
		{
			TOclType Result;
			// Reverses CollectionType for collections: ObjectListType yields AnyObjectType and
			// AnyListType yields AnyType. Any non-collection type, wrapped or not, throws, so
			// callers check IsListType first, as OclConformsTo does.
			if ((fUMLTYpe != null) && IsListType())
			{
				Result = new TOclType(((ICollectionType)fUMLTYpe).ElementType);
			}
			else if (object.Equals(this, ObjectListType()))
			{
				Result = AnyObjectType();
			}
			else if (object.Equals(this, AnyListType()))
			{
				Result = AnyType();
			}
			else
			{
				throw new EBoldInternal("No element type available");
			}
			return Result;
		}

		public bool HasUmlType()
		{
			bool Result;
			Result = (fUMLTYpe != null);
			return Result;
		}

		/// <summary>
		/// Throws instead of returning null; call HasUmlType first wherever a pseudo-type can
		/// appear, as LeastCommonType does before it reads this property.
		/// </summary>
		public IClassifier UMLType
		{
			get
			{
				IClassifier Result;
				if (fUMLTYpe != null)
				{
					Result = fUMLTYpe;
				}
				else
				{
					throw new EBoldInternal("Formal argument lacks UMLType");
				}
				return Result;
			}
		}
		
		/// <summary>
		/// Delphi-style object helpers; each forwards this instance to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
        }
        
		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}

		/// <summary>
		/// Plays the part of a class reference: each static helper below calls Self() once to get
		/// an instance and passes it to TObjectHelper.
		/// </summary>
		public delegate TOclType OclTypeClass();

		[TMethod(4u)]
		public static string ClassName(TOclType.OclTypeClass Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self());
			return Result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TOclType.OclTypeClass Self, [In] string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self(), Name);
			return Result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(TOclType.OclTypeClass Self)
		{
			DelphiClassRef Result;
			Result = TObjectHelper.ClassParent(Self());
			return Result;
		}

		[TMethod(4u)]
		public static System.Type ClassInfo(TOclType.OclTypeClass Self)
		{
			System.Type Result;
			Result = TObjectHelper.ClassInfo(Self());
			return Result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TOclType.OclTypeClass Self, DelphiClassRef AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self(), AClass);
			return Result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TOclType.OclTypeClass Self, [In] string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self(), AName);
			return Result;
		}

		[TMethod(4u)]
		public static string MethodName(TOclType.OclTypeClass Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self(), ACode);
			return Result;
		}

		public object FieldAddress([In] string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
        }
	}
    
	#region "TBoldOclSymbolParameters"
	/// <summary>
	/// Argument block for one OCL operation call. Callers fill Values, set or read Result, and
	/// carry a SubscriberPair alongside.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public class TBoldOclSymbolParameters : IOclOperationParameters
	{
		/// <summary>
		/// The constructor gives this array 11 slots; unused slots stay null, and nothing here
		/// checks how many a caller fills.
		/// </summary>
		private IOclValue[] fValues;
		private IOclValue fResult;
		private SubscriberPair fSubscriberBlock;

		public TBoldOclSymbolParameters()
		{
			fValues = new IOclValue[11];
		}

		public IOclValue[] Values
		{
			// Hands out the same array, not a copy, so callers write their arguments directly into
			// this object.
			get
			{
				IOclValue[] Result;
				Result = fValues;
				return Result;
			}
		}

		public IOclValue Result
		{
			get
			{
				IOclValue Result;
				Result = fResult;
				return Result;
			}
			set
			{
				fResult = value;
			}
		}

		public SubscriberPair SubscriberBlock
		{
			get
			{
				SubscriberPair Result;
				Result = fSubscriberBlock;
				return Result;
			}
			set
			{
				fSubscriberBlock = value;
			}
		}

		/// <summary>
		/// Object helpers forwarding to TObjectHelper, with the same delegate-based static forms as
		/// TOclType.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			DelphiClassRef Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}

		public delegate TBoldOclSymbolParameters SymbolParametersClass();

		[TMethod(4u)]
		public static string ClassName(TBoldOclSymbolParameters.SymbolParametersClass Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self());
			return Result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TBoldOclSymbolParameters.SymbolParametersClass Self, [In] string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self(), Name);
			return Result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(TBoldOclSymbolParameters.SymbolParametersClass Self)
		{
			DelphiClassRef Result;
			Result = TObjectHelper.ClassParent(Self());
			return Result;
		}

		[TMethod(4u)]
		public static System.Type ClassInfo(TBoldOclSymbolParameters.SymbolParametersClass Self)
		{
			System.Type Result;
			Result = TObjectHelper.ClassInfo(Self());
			return Result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TBoldOclSymbolParameters.SymbolParametersClass Self, DelphiClassRef AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self(), AClass);
			return Result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TBoldOclSymbolParameters.SymbolParametersClass Self, [In] string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self(), AName);
			return Result;
		}

		[TMethod(4u)]
		public static string MethodName(TBoldOclSymbolParameters.SymbolParametersClass Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self(), ACode);
			return Result;
		}

		public object FieldAddress([In] string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	#endregion
}
