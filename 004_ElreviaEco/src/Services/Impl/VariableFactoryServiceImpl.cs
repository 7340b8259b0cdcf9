/*
 * Turns CLR types, type names, classifiers and plain objects into variable and constant elements,
 * object lists, element collections and variable lists, using the type system inherited from the
 * base class. The public entry points first resolve a Type, a name or an object's runtime type to
 * a classifier through the GetEnsured helpers, which throw ArgumentException when the type system
 * has no match. CreateVariable and CreateConstant then choose an implementation from the
 * classifier kind, and for collections from the kind of the element type. Object collections
 * receive m_ObjectFactoryService, which the constructor never sets and which is assigned only
 * through the ObjectFactoryService property. One null-reference instance is built per factory and
 * shared by NullReference and by class constants whose value is null.
 */
using System;


using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.ObjectRepresentation.Impl;

using Elrevia.Eco.UmlRt;

using Elrevia.Eco.Framework;

using Elrevia.Eco.Interfaces;

namespace Elrevia.Eco.Services.Impl
{
	#region VariableFactoryServiceImpl

	//{-----------------------------------------------------------------------------
	//-- Class:       VariableFactoryServiceImpl
	//-}-----------------------------------------------------------------------------
	public sealed class VariableFactoryServiceImpl : EcoSpacePartWithTypeSystem, IVariableFactoryService
	{
		#region Class methods: GetEnsured~~~

		//{-----------------------------------------------------------------------------
		//-- Method:      GetEnsuredClassifier (type)
		//-- Arguments:   System.Type type

		//-- Returns:     IClassifier
		//-}-----------------------------------------------------------------------------
		private IClassifier GetEnsuredClassifier(Type type)
		{
			// A null result means the type system has no classifier for this CLR type, so the
			// caller gets an ArgumentException naming the type instead of a null element.
			IClassifier classifier 
				= TypeSystem.GetClassifierByType(type);

			if (classifier == null)
			{
				throw new ArgumentException(
					InterfacesStringRes.sNotEcoType(type.FullName), "type"
					);
			}

			return classifier;
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      GetEnsuredClass (type)
		//-- Arguments:   System.Type type

		//-- Returns:     IClass
		//-}-----------------------------------------------------------------------------
		private IClass GetEnsuredClass(Type type)
		{
			// Unlike GetEnsuredClassifier, this asks only for classes, so a primitive or
			// enumeration type that has a classifier is still rejected here; object lists depend
			// on getting a class.
			IClass umlClass = TypeSystem.GetClassByType(type);

			if (umlClass == null)
			{
				throw new ArgumentException(
					InterfacesStringRes.sNotEcoType(type.FullName), "type"
					);
			}

			return umlClass;
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      GetEnsuredClassifier (typeName)
		//-- Arguments:   string typeName

		//-- Returns:     IClassifier
		//-}-----------------------------------------------------------------------------
		private IClassifier GetEnsuredClassifier(string typeName)
		{
			// Same contract as the Type overload, but the lookup is by name and the reported
			// parameter is "typeName".
			IClassifier classifier 
				= TypeSystem.GetClassifierByName(typeName);

			if (classifier == null)
			{
				throw new ArgumentException(
					InterfacesStringRes.sNotEcoType(typeName), "typeName"
					);
			}

			return classifier;
		}

		#endregion

		#region Class methods: IVariableFactoryService

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateVariable
		//-- Arguments:   System.Type type

		//-- Returns:     IElement
		//-}-----------------------------------------------------------------------------
		IElement IVariableFactoryService.CreateVariable(Type type)
		{
			// Checked here because GetEnsuredClassifier would otherwise read type.FullName to
			// build its error message.
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			return CreateVariable(GetEnsuredClassifier(type));
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateVariable
		//-- Arguments:   string typeName

		//-- Returns:     IElement
		//-}-----------------------------------------------------------------------------
		IElement IVariableFactoryService.CreateVariable(string typeName)
		{
			return CreateVariable(GetEnsuredClassifier(typeName));
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateConstant
		//-- Arguments:   object asObject

		//-- Returns:     IElement
		//-}-----------------------------------------------------------------------------
		IElement IVariableFactoryService.CreateConstant(object asObject)
		{
			// A null has no runtime type to resolve a classifier from, so it is rejected here,
			// even though the classifier overload accepts a null class value and returns the null
			// reference.
			if (asObject == null)
			{
				throw new ArgumentNullException("asObject");
			}

			// The classifier comes from the object's runtime type, so an instance of a subclass
			// yields the subclass classifier rather than a base one.
			return CreateConstant(GetEnsuredClassifier(asObject.GetType()), asObject);
		}

		#endregion

		#region Class methods: CreateVariable/CreateConstant

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateVariable
		//-- Arguments:   IClassifier classifier

		//-- Returns:     IElement
		//-}-----------------------------------------------------------------------------
		public IElement CreateVariable(IClassifier classifier)
		{
			if (classifier == null)
			{
				throw new ArgumentNullException("classifier");
			}

			ICollectionType collClassifier;

			// The classifier kind decides the implementation; any kind not listed below ends in an
			// ArgumentException.
			switch (classifier.ClassifierType)
			{
				// Class classifiers produce an object-reference variable typed to that class.
				case ClassifierType.Class:
					return new ObjectRefVariableImpl(
						(IClass)classifier
						);

				// Primitives and enumerations share one path, so the cast to IDataType relies on
				// both kinds implementing it.
				case ClassifierType.Primitive:
				case ClassifierType.Enumeration:
					return new PrimitiveVariableImpl(
						(IDataType)classifier
						);

				case ClassifierType.Collection:
					collClassifier = (ICollectionType)classifier;

					// For collections the element kind chooses the implementation: a collection of
					// class elements gets ObjectCollectionVariableImpl with the object factory,
					// and a collection of primitive or enumeration values gets
					// ElementCollectionVariableImpl.
					switch (collClassifier.ElementType.ClassifierType)
					{
						case ClassifierType.Class:
							return new ObjectCollectionVariableImpl(
								m_ObjectFactoryService, 
								collClassifier);

						case ClassifierType.Primitive:
						case ClassifierType.Enumeration:
							return new ElementCollectionVariableImpl(
								collClassifier
								);

						// Any other element kind, such as another collection, is rejected with its
						// own message so it can be told apart from an unknown outer kind.
						default:
							throw new ArgumentException(
								InterfacesStringRes.sUnknownClassifierTypeForElement
								);
					}

				default:
					throw new ArgumentException(
						InterfacesStringRes.sUnknownClassifierType);
			}
			
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateConstant
		//-- Arguments:   IClassifier classifier, object asObject

		//-- Returns:     IElement
		//-}-----------------------------------------------------------------------------
		public IElement CreateConstant(IClassifier classifier, object asObject)
		{
			if (classifier == null)
			{
				throw new ArgumentNullException("classifier");
			}

			IObjectProvider objectProvider;
			IElement        element;
			ICollectionType collClassifier;

			// Uses the same dispatch as CreateVariable, but the value is wrapped or returned as
			// well.
			switch (classifier.ClassifierType)
			{
				case ClassifierType.Class:
					// A null class value is not an error; it maps to the factory's shared null
					// reference.
					if (asObject == null)
					{
						return m_NullReference;
					}
					
					// A non-null class value must be an IObjectProvider; any other object type
					// raises ArgumentTypeException naming IObjectProvider.
					objectProvider = asObject as IObjectProvider;
					if (objectProvider == null)
					{
						throw new ArgumentTypeException(typeof(IObjectProvider));
					}

					// The constant is the object's existing instance, returned as is rather than
					// wrapped in a new element.
					element = objectProvider.AsIObject().ObjectInstance;

					// The instance's class must conform to the requested classifier, so an object
					// of a subclass passes when the base class is asked for, while an unrelated
					// class throws with both types named.
					if (!element.UmlType.EcoClassifier.ConformsTo(classifier))
					{
						throw new ArgumentTypeException(
							element.UmlType.ObjectType, classifier.ObjectType);
					}

					return element;

				case ClassifierType.Primitive:
				case ClassifierType.Enumeration:
					// The value is handed over unchecked here, and it may be null on this path.
					return new PrimitiveConstantImpl((IDataType)classifier, asObject);

				case ClassifierType.Collection:
					collClassifier = (ICollectionType)classifier;

					switch (collClassifier.ElementType.ClassifierType)
					{
						case ClassifierType.Class:
							// Object collection constants take the object factory, as object
							// collection variables do.
							return new ObjectCollectionConstantImpl(
								m_ObjectFactoryService, 
								collClassifier, 
								asObject);

						case ClassifierType.Primitive:
						case ClassifierType.Enumeration:
							return new ElementCollectionConstantImpl(
								collClassifier, asObject
								);

						default:
							throw new ArgumentException(
								InterfacesStringRes.sUnknownClassifierTypeForElement
								);
					}

				default:
					throw new ArgumentException(
						InterfacesStringRes.sUnknownClassifierType);
			}
		}

		#endregion

		#region Class methods: CreateArbitraryObjectList

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateUntypedObjectList
		//-- Arguments:   bool allowDuplicates

		//-- Returns:     IObjectList
		//-}-----------------------------------------------------------------------------
		public IObjectList CreateUntypedObjectList(bool allowDuplicates)
		{
			// Typing the list with the root class makes it untyped, because every class conforms
			// to the root class.
			return CreateTypedObjectList(TypeSystem.PredefinedTypes.RootClassType,
				allowDuplicates);
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateTypedObjectList
		//-- Arguments:   IClass umlClass, bool allowDuplicates

		//-- Returns:     IObjectList
		//-}-----------------------------------------------------------------------------
		public IObjectList CreateTypedObjectList(IClass umlClass, bool allowDuplicates)
		{
			if (umlClass == null)
			{
				throw new ArgumentNullException("umlClass");
			}

			ICollectionType collectionType;

			// allowDuplicates picks the collection kind of the element class: true gives its
			// sequence type and false gives its ordered set type.
			if (allowDuplicates)
			{
				collectionType = umlClass.CollectionType.CollectionKinds.SequenceType;
			}
			else
			{
				collectionType = umlClass.CollectionType.CollectionKinds.OrderedSetType;
			}

			// Uses the same implementation CreateVariable builds for collections of class
			// elements, here with an explicit null third argument.
			return new ObjectCollectionVariableImpl(
				m_ObjectFactoryService, collectionType, null);
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateTypedObjectList
		//-- Arguments:   System.Type type, bool allowDuplicates

		//-- Returns:     IObjectList
		//-}-----------------------------------------------------------------------------
		public IObjectList CreateTypedObjectList(Type type, bool allowDuplicates)
		{
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			// GetEnsuredClass is used instead of GetEnsuredClassifier, so a type known only as a
			// primitive or enumeration fails with ArgumentException here.
			return CreateTypedObjectList(GetEnsuredClass(type), allowDuplicates);
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateUntypedElementCollection
		//-- Arguments:   bool allowDuplicates

		//-- Returns:     IElementCollection
		//-}-----------------------------------------------------------------------------
		public IElementCollection CreateUntypedElementCollection(bool allowDuplicates)
		{
			// Elements are typed by the predefined generic collection type instead of a collection
			// derived from an element class.
			return new ElementCollectionVariableImpl(
				TypeSystem.PredefinedTypes.GenericCollectionType,
				null
				);
		}

		#endregion

		#region Class methods: CreateVariableList

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateVariableList
		//-- Arguments:   None

		//-- Returns:     IModifiableVariableList
		//-}-----------------------------------------------------------------------------
		IModifiableVariableList IVariableFactoryService.CreateVariableList()
		{
			// Each list gets this factory, which it can use to build the elements it holds.
			return new VariableListImpl(this);
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateVariableList
		//-- Arguments:   string name, IClassifier classifier

		//-- Returns:     IModifiableVariableList
		//-}-----------------------------------------------------------------------------
		IModifiableVariableList IVariableFactoryService.CreateVariableList(string name, IClassifier classifier)
		{
			// Each of these overloads creates a list and adds one entry; this one declares a
			// variable by classifier.
			IModifiableVariableList list = new VariableListImpl(this);
			list.Add(name, classifier);
			return list;
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateVariableList
		//-- Arguments:   string name, System.Type type

		//-- Returns:     IModifiableVariableList
		//-}-----------------------------------------------------------------------------
		IModifiableVariableList IVariableFactoryService.CreateVariableList(string name, System.Type type)
		{
			IModifiableVariableList list = new VariableListImpl(this);
			// Declares the single entry by CLR type, which the list resolves itself.
			list.Add(name, type);
			return list;
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateVariableList
		//-- Arguments:   string name, object valueAsObject

		//-- Returns:     IModifiableVariableList
		//-}-----------------------------------------------------------------------------
		IModifiableVariableList IVariableFactoryService.CreateVariableList(string name, object valueAsObject)
		{
			IModifiableVariableList list = new VariableListImpl(this);
			// A raw value goes through AddConstant, so the entry is a constant, not a variable.
			list.AddConstant(name, valueAsObject);
			return list;            
		}

		//{-----------------------------------------------------------------------------
		//-- Method:      CreateVariableList
		//-- Arguments:   string name, IElement value

		//-- Returns:     IModifiableVariableList
		//-}-----------------------------------------------------------------------------
		IModifiableVariableList IVariableFactoryService.CreateVariableList(string name, IElement value)
		{
			IModifiableVariableList list = new VariableListImpl(this);
			// An existing element is added as it is, with no new element created.
			list.Add(name, value);
			return list;
		}

		//{-----------------------------------------------------------------------------
		//-- Property: EmptyVariableList
		//-- Arguments:   None

		//-- Returns:     IExternalVariableList
		//-}-----------------------------------------------------------------------------
		IExternalVariableList IVariableFactoryService.EmptyVariableList
		{
			get
			{
				// The shared empty instance is returned each time, and no new list is created.
				return EmptyVariableListImpl.Empty;				
			}
		}

		#endregion

		#region Class methods: NullReference

		//{-----------------------------------------------------------------------------
		//-- Property: NullReference
		//-}-----------------------------------------------------------------------------
		IObjectInstance IVariableFactoryService.NullReference
		{
			get
			{
				// This is the same instance that CreateConstant returns for a null value of a
				// class classifier.
				return m_NullReference;
			}
		}

		#endregion

		#region Class variables: m_NullReference

		//{-----------------------------------------------------------------------------
		//-- Field:       m_NullReference
		//-- Owner:       VariableFactoryServiceImpl
		//-}-----------------------------------------------------------------------------
		private readonly IObjectInstance m_NullReference;

		#endregion

		#region Class variables: m_ObjectFactoryService

		//{-----------------------------------------------------------------------------
		//-- Field:       m_ObjectFactoryService
		//-- Owner:       VariableFactoryServiceImpl
		//-}-----------------------------------------------------------------------------
		private IObjectFactoryService m_ObjectFactoryService;

		//{-----------------------------------------------------------------------------
		//-- Property: ObjectFactoryService
		//-}-----------------------------------------------------------------------------
		public IObjectFactoryService ObjectFactoryService
		{
			get
			{
				return m_ObjectFactoryService;
			}
			set
			{
				// No check is made on the value. Object collections created afterwards receive
				// whatever value the field holds when they are built.
				m_ObjectFactoryService = value;
			}
		}

		#endregion

		#region Class methods: Constructor
		//{-----------------------------------------------------------------------------
		//-- Method:      Constructor
		//-- Arguments:   typeSystem: An EcoTypeSystem instance.

		//-- Comments:    The constructor - creates and initialize instances of the
		//--              VariableFactoryServiceImpl class.
		//-}-----------------------------------------------------------------------------
		public VariableFactoryServiceImpl(IEcoTypeSystem typeSystem) :
			base(typeSystem)
		{
			// The null reference is created once, from the same type system as the base class, and
			// the readonly field keeps it fixed for the life of the factory.
			m_NullReference = new ObjectNullImpl(typeSystem);
		}
		#endregion
	}

	#endregion
}
