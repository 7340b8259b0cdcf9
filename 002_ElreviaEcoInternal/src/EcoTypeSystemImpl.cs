/*
 * Builds and finalizes a runtime type system of classes, associations, simple types and packages.
 * Classes and packages are collected through AddClass, AddPackage and the exposed collections,
 * then Ecoify turns that raw model into its final form: it adds implicit link classes, ensures a
 * single root, reorders the classes root-first, assigns indexes and builds lookup tables by Type
 * and by name. Problems are recorded through InitializationError into a log instead of stopping
 * the build, and IsRunnable and IsBrowsable report on that log. Lookups by Type throw until Ecoify
 * has completed, while lookup by name simply returns null before then.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.UmlRt;
using DelphiSystem = Elrevia.Delphi.Units.System;

namespace Elrevia.Eco.Internal
{
	#region EcoTypeSystemImpl Class

	[TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
	sealed public class EcoTypeSystemImpl : TModelElementImpl, IEcoTypeSystem, IErrorLogger
	{
		/// <summary>
		/// Shared sentinel placed in the short-name table when two full names end in the same last
		/// segment, so that the short name matches neither classifier.
		/// </summary>
		static private readonly object C_AmbigousTypeMarker;
		/// <summary>
		/// Default value given to Char simple types created by GetEnsuredSimpleType.
		/// </summary>
		static private readonly char C_SpaceCharacter;

		/// <summary>
		/// Formatted messages from InitializationError; any entry at all makes IsRunnable false.
		/// </summary>
		private StringCollection fInitializationLog;

		/// <summary>
		/// Starts true and is cleared by any InitializationError call with Browsable false; nothing
		/// sets it back.
		/// </summary>
		private bool fIsBrowsable;

		private SimpleTypeImplCollection fSimpleTypes;
		private IEcoPredefinedTypes fPreDefinedTypes;

		/// <summary>
		/// Holds classes in insertion order until Ecoify replaces it with a root-first,
		/// breadth-first ordering.
		/// </summary>
		private UmlClassCollection fTopSortedClasses;
		private UmlAssociationCollection fAssociations;
		/// <summary>
		/// Both name tables are created only by Ecoify, so they are null before it runs.
		/// </summary>
		private Hashtable fAllClassifiersByName;
		private Hashtable fAllClassifiersByShortName;

		private UmlPackageCollection fPackages;

		/// <summary>
		/// Maps a CLR Type to its classifier; built only inside Ecoify, so simple types created
		/// later by GetEnsuredSimpleType are not in it.
		/// </summary>
		private Hashtable fTypeIndex;

		private string fRegionDefinitions;

		/// <summary>
		/// Set as the very last step of Ecoify, after PostEcoifySanityCheck.
		/// </summary>
		private bool fIsEcoFied;

		#region IEcoTypeSystem Members

		/// <summary>
		/// Tries the full name first, then the text after the last dot. Example: with only
		/// "Pkg.Person" registered, "Person" finds it; once "Other.Person" is also registered,
		/// "Person" returns null.
		/// </summary>
		public IClassifier GetClassifierByName(string Name)
		{
			if (fAllClassifiersByName != null)
			{
				IClassifier res = fAllClassifiersByName[Name] as IClassifier;
				if ((res == null) && (fAllClassifiersByShortName != null))
				{
					res = fAllClassifiersByShortName[Name] as IClassifier;
					if (res == C_AmbigousTypeMarker)
						res = null;
				}
				return res;
			}
			else
				return null;
		}

		/// <summary>
		/// Throws InvalidOperationException before Ecoify has finished; an unknown type gives null
		/// because the Hashtable indexer returns null for missing keys.
		/// </summary>
		public IClassifier GetClassifierByType(Type t)
		{
			EnsureEcoFied();
			IClassifier res = fTypeIndex[t] as IClassifier;
			return res;
		}

		/// <summary>
		/// Uses the same index as GetClassifierByType, so a type that maps to a simple type yields
		/// null here.
		/// </summary>
		public IClass GetClassByType(Type t)
		{
			EnsureEcoFied();
			IClass res = fTypeIndex[t] as IClass;
			return res;
		}

		public bool IsRunnable
		{
			get
			{
				// Any logged error counts, whether or not it cleared the browsable flag.
				return fInitializationLog.Count == 0;
			}
		}

		public bool IsBrowsable
		{
			get
			{
				return fIsBrowsable;
			}
		}

		public string NonRunnableReason
		{
			get
			{
				return BoldUtils.StringCollectionToString(fInitializationLog);
			}
		}

		public string[] Errors
		{
			get
			{
				// Hands out a copy, so callers cannot alter the log through the returned array.
				string[] fErrorsArray = new string[fInitializationLog.Count];
				fInitializationLog.CopyTo(fErrorsArray, 0);
				return fErrorsArray;
			}
		}

		public IClassCollection AllClasses
		{
			get
			{
				return TopSortedClasses;
			}
		}

		IClassifierCollection IEcoTypeSystem.AllDatatypes
		{
			get
			{
				return fSimpleTypes;
			}
		}

		public IAssociationCollection AllAssociations
		{
			get
			{
				return fAssociations;
			}
		}

		public IEcoPredefinedTypes PredefinedTypes
		{
			get
			{
				return fPreDefinedTypes;
			}
		}

		public bool GenerateDefaultRegions
		{
			get
			{
				// Reads the model's tagged value and falls back to false when it is absent.
				return EcoTaggedValues.GenerateDefaultRegions.GetValue(TaggedValues, false);
			}
		}

		public string RegionDefinitions
		{
			get
			{
				return fRegionDefinitions;
			}
		}

		public IPackageCollection Packages
		{
			get
			{
				return fPackages;
			}
		}

		#endregion

		void EnsureEcoFied()
		{
			if (!fIsEcoFied)
				throw new InvalidOperationException(DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sModelNotEcoified"));
		}

		#region UML attribute translation

		protected override string GetUmlClassName()
		{
			return "Model";
		}

		#endregion

		/// <summary>
		/// Forces the static constructor of BoldSystemRT to run before the marker fields are set.
		/// </summary>
		static EcoTypeSystemImpl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
			C_AmbigousTypeMarker = new Object();
			C_SpaceCharacter = ' ';
		}

		public EcoTypeSystemImpl(string Name) : base(Name)
		{
			fSimpleTypes = new SimpleTypeImplCollection();
			fTopSortedClasses = new UmlClassCollection();
			fAssociations = new UmlAssociationCollection();
			fPreDefinedTypes = new EcoPredefinedTypesImpl(this);
			fInitializationLog = new StringCollection();
			fPackages = new UmlPackageCollection();
			fIsBrowsable = true;
		}

		/// <summary>
		/// The steps run in a required order: implicit link classes must exist before the root
		/// search, every class must hang under the root before the reordering, indexes are assigned
		/// before members are ecoified, and the lookup tables are built last.
		/// </summary>
		public void Ecoify()
		{
			// Only logs errors; Ecoify carries on regardless.
			PreEcoifySanityCheck();

			fRegionDefinitions = EcoTaggedValues.RegionDefinitions.GetValue(TaggedValues, "");

			UmlClassImpl classImpl;
			UmlAssociationImpl associationImpl;

			foreach (object obj1 in AllAssociations)
			{
				associationImpl = obj1 as UmlAssociationImpl;

				// Only a non-derived association with no embedded single-valued end and no
				// explicit association class gets an implicit link class, named after the
				// association.
				if (!UmlTaggedValues.Derived.GetValue(associationImpl.TaggedValues, false) && !IsEmbeddedSingleEnd(associationImpl.get_Item(0))
					&& !IsEmbeddedSingleEnd(associationImpl.get_Item(1)) && (associationImpl.AssociationClassImpl == null))
				{
					classImpl = new UmlClassImpl(associationImpl.Name, this);
					associationImpl.AssociationClassImpl = classImpl;
					classImpl.AssociationInfo = associationImpl;

					classImpl.TaggedValueImpl.SetValue(EcoTaggedValues.FormerNames.Tag, EcoTaggedValues.FormerNames.GetValue(associationImpl.TaggedValues));
					classImpl.IsImplicit = true;

					// On a name clash the error leaves the model browsable, and the new class
					// stays attached to the association but is not added to the class list.
					if (TopSortedClasses.GetItemByName(classImpl.Name) == null)
						TopSortedClasses.AddNamed(classImpl);
					else
						InitializationError(true, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sMultipleClassesSameName"),
							classImpl.Name);
				}
			}

			UmlClassImpl rootClass = null;

			// Counts classes without a superclass; exactly one such class is used as the root as
			// it stands.
			int rootcandidates = 0;

			foreach (object obj1 in TopSortedClasses)
			{
				classImpl = obj1 as UmlClassImpl;
				if (classImpl.SuperClassImpl == null)
				{
					rootcandidates++;
					if (rootClass == null)
						rootClass = classImpl;
				}
			}

			// With zero or several top classes an abstract implicit root is made, e.g. a model
			// named "Shop" gets "ShopRoot".
			if (rootcandidates != 1)
			{
				rootClass = new UmlClassImpl(String.Format(CultureInfo.InvariantCulture, "{0}Root", Name), this);
				rootClass.IsImplicit = true;
				rootClass.IsAbstract = true;
				TopSortedClasses.AddNamed(rootClass);
			}

			// Inherit from root in all top classes that lacks subtyping
			foreach (object obj1 in TopSortedClasses)
			{
				classImpl = obj1 as UmlClassImpl;
				// Every other top class, implicit link classes included, now inherits from the
				// root.
				if (classImpl.SuperClassImpl == null && !Object.Equals(classImpl, rootClass))
					classImpl.SetSuperClass(rootClass);
			}

			// When the root is implicit it becomes Versioned as soon as any direct subtype carries
			// the Versioned tag.
			if (rootClass.IsImplicit)
			{
				foreach (object obj1 in rootClass.get_SubTypes())
				{
					classImpl = obj1 as UmlClassImpl;
					if (EcoTaggedValues.Versioned.GetValue(classImpl.TaggedValues, false))
					{
						rootClass.TaggedValueImpl.SetValue(EcoTaggedValues.Versioned.Tag, "True");
					}
				}
			}

			IComparer sorter = new SubClassComparer();

			// Generate complete browse sorted list of all classes
			int index;
			// The list is rebuilt from the root alone; the loop walks it while appending each
			// class's sorted subclasses, so a superclass always comes before its subclasses.
			fTopSortedClasses = new UmlClassCollection();
			TopSortedClasses.AddNamed(rootClass);
			// Count is read again on each pass because the list grows inside the loop.
			for (index = 0; index < TopSortedClasses.Count; index++)
			{
				TopSortedClasses[index].SubClasses.Sort(sorter);
				foreach (object obj1 in TopSortedClasses[index].SubClasses)
				{
					classImpl = obj1 as UmlClassImpl;
					TopSortedClasses.AddNamed(classImpl);
				}
			}

			for (int i = 0, for_end = TopSortedClasses.Count - 1; i <= for_end; i++)
			{
				// A class's position in the new ordering is passed as its index.
				TopSortedClasses[i].Ecoify(i);
			}

			foreach (object obj1 in TopSortedClasses)
			{
				classImpl = obj1 as UmlClassImpl;
				classImpl.EcoifyAllMembers();
				classImpl.EcoClassImpl1.InitializeDerivationExpressions();
			}

			// For link classes the last two structural features get loopback indexes just above
			// the highest among the other features. Example: if the highest is 4, they get 5 and
			// 6; if none has one, -1 gives them 0 and 1.
			foreach (object obj1 in TopSortedClasses)
			{
				classImpl = obj1 as UmlClassImpl;
				if (classImpl.get_Association() != null)
				{
					classImpl.EcoClassImpl1.FixupVersioned();
					int MaxLoopBackIndex = -1;
					int defaultFeatureCount = classImpl.get_EcoClass().AllStructuralFeatures.Count;
					// The upper bound Count - 3 leaves out the last two features, which are the
					// ones assigned below.
					for (int i = 0, for_end = classImpl.get_EcoClass().AllStructuralFeatures.Count - 3; i <= for_end; i++)
					{
						if (classImpl.get_EcoClass().AllStructuralFeatures[i].EcoStructuralFeature.LoopbackIndex > MaxLoopBackIndex)
							MaxLoopBackIndex = classImpl.get_EcoClass().AllStructuralFeatures[i].EcoStructuralFeature.LoopbackIndex;
					}
					classImpl.EcoClassImpl1.AllStructuralFeaturesImpl[defaultFeatureCount - 2].LoopbackIndex = MaxLoopBackIndex + 1;
					classImpl.EcoClassImpl1.AllStructuralFeaturesImpl[defaultFeatureCount - 1].LoopbackIndex = MaxLoopBackIndex + 2;
				}
			}

			if (EcoTaggedValues.GenerateMultiplicityConstraints.GetValue(TaggedValues, false))
			{
				foreach (object obj1 in TopSortedClasses)
				{
					classImpl = obj1 as UmlClassImpl;
					classImpl.AddMultiplicityConstraints();
				}
			}

			// Hashtable.Add throws on a duplicate or null key, so two classifiers sharing a Type
			// would make Ecoify fail here.
			fTypeIndex = new Hashtable(TopSortedClasses.Count + SimpleTypes.Count);

			foreach (object obj1 in TopSortedClasses)
			{
				IClassifier cls = obj1 as IClassifier;
				Type t = cls.ObjectType;
				// Classes without an ObjectType are left out of the index, while simple types are
				// added without that check.
				if (t != null) 
					fTypeIndex.Add(t, cls);
			}

			foreach (object obj1 in SimpleTypes)
			{
				IClassifier cls = obj1 as IClassifier;
				fTypeIndex.Add(cls.ObjectType, cls);
			}

			// Capacity is sized for each classifier plus its collection type.
			fAllClassifiersByName = new Hashtable(2 * TopSortedClasses.Count + 2 * SimpleTypes.Count + 1);
			fAllClassifiersByShortName = new Hashtable(2 * TopSortedClasses.Count + 2 * SimpleTypes.Count + 1);

			foreach (object obj1 in TopSortedClasses)
			{
				IClassifier cls = obj1 as IClassifier;
				RegisterClassifier(this, cls);
			}

			foreach (object obj1 in SimpleTypes)
			{
				IClassifier cls = obj1 as IClassifier;
				RegisterClassifier(this, cls);
			}

			// Collection types are registered as well, so their names resolve through
			// GetClassifierByName.
			RegisterClassifier(this, PredefinedTypes.GenericCollectionType);

			foreach (object obj1 in TopSortedClasses)
			{
				IClassifier cls = obj1 as IClassifier;
				RegisterClassifier(this, cls.CollectionType);
			}

			foreach (object obj1 in SimpleTypes)
			{
				IClassifier cls = obj1 as IClassifier;
				RegisterClassifier(this, cls.CollectionType);
			}

			// Errors found here are only logged; fIsEcoFied is set anyway.
			PostEcoifySanityCheck();
			fIsEcoFied = true;
		}

		/// <summary>
		/// Logs, without stopping, each association end whose association is null, marking the
		/// model unbrowsable.
		/// </summary>
		public void PreEcoifySanityCheck()
		{
			foreach (UmlClassImpl cls in TopSortedClasses)
			{
				foreach (object obj1 in cls.get_Features())
				{
					IFeature feature = obj1 as IFeature;
					if ((feature.FeatureType == FeatureType.AssociationEnd)
						&& (((IAssociationEnd) feature).Association == null))
					{
						InitializationError(false, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sAssociationEndNotAssociation"),
							cls.Name, feature.Name);
					}
				}
			}
		}

		/// <summary>
		/// Checks that loopback indexes are in range and unique per class, that associations are
		/// complete, that link classes do not inherit from their end types, and that own members do
		/// not hide superclass members.
		/// </summary>
		public void PostEcoifySanityCheck()
		{
			int[] LoopbackIndexes = null;

			foreach (object obj1 in TopSortedClasses)
			{
				IClass cls = obj1 as IClass;
				int feStructuralFeatureCount = cls.EcoClass.AllStructuralFeatures.Count;
				// One array is reused, resized to each class's feature count and reset to -1,
				// meaning a free slot.
				Array.Resize(ref LoopbackIndexes, feStructuralFeatureCount);
				for (int i = 0, for_end = feStructuralFeatureCount - 1; i <= for_end; i++)
				{
					LoopbackIndexes[i] = -1;
				}

				foreach (object obj2 in cls.EcoClass.AllStructuralFeatures)
				{
					IStructuralFeature eFE = obj2 as IStructuralFeature;

					int li = eFE.EcoStructuralFeature.LoopbackIndex;
					if (li == -1)
					{
						continue;
					}

					// An index must be below the feature count. Example: with 5 features, index 5
					// is reported.
					if (li >= LoopbackIndexes.Length)
					{
						InitializationError(true, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sInvalidLoopbackIndex"),
							cls.Name, eFE.Name, li, LoopbackIndexes.Length);
						continue;
					}

					// The first feature claiming an index records its position; any later claimant
					// is reported as a conflict with it.
					if (LoopbackIndexes[li] == -1)
					{
						LoopbackIndexes[li] = eFE.EcoStructuralFeature.IndexInAllStructuralFeatures;
						continue;
					}

					InitializationError(true, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sConflictingLoopBackIndexes"),
						eFE.Name, cls.EcoClass.AllStructuralFeatures[LoopbackIndexes[li]].Name, cls.Name, li);
				}
			}

			foreach (object obj1 in AllAssociations)
			{
				IAssociation ass = obj1 as IAssociation;
				// Because && binds tighter than ||, the derived exemption applies only to a
				// missing opposite end; a missing end or end type is always an error.
				if (ass[0] == null || ass[1] == null || ass[0].Type_ == null || ass[1].Type_ == null ||
					 (ass[0].OppositeEnd == null || ass[1].OppositeEnd == null) && !UmlTaggedValues.Derived.GetValue(ass.TaggedValues, false))
				{
					InitializationError(false, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sNot2Ends"), ass.Name);
				}
				else if (ass.AssociationClass != null)
				{
					// A link class that is itself a subtype of either end type is reported.
					if ((ass.AssociationClass.EcoClass.IsA(ass[0].Type_)) || (ass.AssociationClass.EcoClass.IsA(ass[1].Type_)))
					InitializationError(true, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sLinkInherits"),
						ass.AssociationClass.Name);
				}
			}

			foreach (object obj1 in TopSortedClasses)
			{
				IClass cls = obj1 as IClass;
				// A feature whose name already exists among the superclass's structural features
				// is reported and clears browsability.
				if (cls.EcoClass.SuperClass != null)
				{
					foreach (object obj2 in cls.Features)
					{
						IFeature feature = obj2 as IFeature;
						if (cls.EcoClass.SuperClass.EcoClass.AllStructuralFeatures.GetItemByName(feature.Name) != null)
							InitializationError(false, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sMemberNameCollision"),
						cls.Name, feature.Name);
					}
				}
			}
		}

		/// <summary>
		/// When the list is in Ecoify's root-first order, a superclass is handled before its
		/// subclasses, so an inherited state machine passes down through several levels.
		/// </summary>
		public void PropagateStateMachines()
		{
			UmlClassImpl classImpl;

			foreach (object obj in TopSortedClasses)
			{
				classImpl = obj as UmlClassImpl;
				if (classImpl.SuperClassImpl != null)
				{
					// A class that has its own state machine and also inherits one is reported as
					// an error, but the model stays browsable.
					if (classImpl.get_StateMachine() != null && classImpl.SuperClassImpl.get_StateMachine() != null)
					{
						InitializationError(true, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sInheritedStateMachinesCanNotBeModifiedYet"),
							classImpl.Name);
					}
					else if (classImpl.get_StateMachine() == null && classImpl.SuperClassImpl.get_StateMachine() != null)
					{
						classImpl.set_StateMachine(classImpl.SuperClassImpl.get_StateMachine());
					}
				}
			}
		}

		#region Converters

		/// <summary>
		/// The source must be registered as a PrimitiveTypeImpl and the target as any simple type;
		/// otherwise ArgumentException is thrown.
		/// </summary>
		public void InstallAssignConverter(Type FromType, Type ToType, ITypeConverter Converter)
		{
			SimpleTypeImpl fromSimpleTypeImpl = SimpleTypes.GetSimpleTypeImplByType(FromType);
			if (!(fromSimpleTypeImpl is PrimitiveTypeImpl))
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sTypeNotFound"),
					GetType().Name, "InstallAssignConverter", FromType.FullName));

			SimpleTypeImpl toSimpleTypeImpl = SimpleTypes.GetSimpleTypeImplByType(ToType);
			if (toSimpleTypeImpl == null)
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sTypeNotFound"),
					GetType().Name, "InstallAssignConverter", ToType.FullName));

			((PrimitiveTypeImpl) fromSimpleTypeImpl).AddAssignConversion(toSimpleTypeImpl, Converter);
		}

		/// <summary>
		/// Unlike InstallAssignConverter, any registered simple type is accepted as the source.
		/// </summary>
		public void InstallConverter(Type FromType, Type ToType, ITypeConverter Converter)
		{
			SimpleTypeImpl fromSimpleTypeImpl = SimpleTypes.GetSimpleTypeImplByType(FromType);
			if (fromSimpleTypeImpl == null)
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sTypeNotFound"),
					GetType().Name, "InstallConverter", FromType.FullName));

			SimpleTypeImpl toSimpleTypeImpl = SimpleTypes.GetSimpleTypeImplByType(ToType);
			if (toSimpleTypeImpl == null)
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sTypeNotFound"),
					GetType().Name, "InstallConverter", ToType.FullName));

			fromSimpleTypeImpl.AddConversion(toSimpleTypeImpl, Converter);
		}

		/// <summary>
		/// Returns the registered simple type, or creates and registers one with a default value:
		/// an empty array for arrays, "" for String, a space for Char, and Activator.CreateInstance
		/// otherwise. Enums become enumeration types, everything else primitive types.
		/// </summary>
		public ISimpleType GetEnsuredSimpleType(Type Type_)
		{
			SimpleTypeImpl st = SimpleTypes.GetSimpleTypeImplByType(Type_);
			if (st == null)
			{
				object nd;
				if (Type_.IsArray)
				{
					nd = Array.CreateInstance(Type_.GetElementType(), 0);
				}
				else if (Object.Equals(Type_, typeof(String)))
				{
					nd = "";
				}
				else if (Object.Equals(Type_, typeof(Char)))
				{
					nd = C_SpaceCharacter;
				}
				else
				{
					// For a reference type without a public parameterless constructor,
					// Activator.CreateInstance throws MissingMethodException.
					nd = Activator.CreateInstance(Type_);
				}
				if (Type_.IsEnum)
				{
					st = new ReflectedEnumerationTypeImpl(Type_.FullName, Type_, this, nd);
				}
				else
				{
					st = new PrimitiveTypeImpl(Type_.FullName, Type_, this, nd);
				}
				SimpleTypes.Add(st);
			}

			return st;
		}

		#endregion

		[Browsable(false)]
		public SimpleTypeImplCollection SimpleTypes
		{
			get
			{
				return fSimpleTypes;
			}
		}

		[Browsable(false)]
		public UmlClassCollection TopSortedClasses
		{
			get
			{
				return fTopSortedClasses;
			}
		}

		[Browsable(false)]
		public UmlAssociationCollection Associations
		{
			get
			{
				return fAssociations;
			}
		}

		/// <summary>
		/// A duplicate package name is logged and the first package with that name is kept.
		/// </summary>
		public void AddPackage(IPackage Package)
		{
			if (fPackages.GetItemByName(Package.Name) == null)
				fPackages.AddNamed(Package);
			else
				InitializationError(true, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sMultiplePacakgesSameName"), Package.Name);
		}

		/// <summary>
		/// A duplicate class name is logged and the first class with that name is kept.
		/// </summary>
		public void AddClass(IClass Class_)
		{
			if (TopSortedClasses.GetItemByName(Class_.Name) == null)
				TopSortedClasses.AddNamed(Class_);
			else
				InitializationError(true, DelphiSystem.LoadResourceString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sMultipleClassesSameName"), Class_.Name);
		}

		#region IErrorLogger Members

		/// <summary>
		/// Arguments are cloned and formatted with the current culture; Browsable false clears
		/// IsBrowsable for good.
		/// </summary>
		public void InitializationError(bool Browsable, string Message, params object[] args)
		{
			args = (object[])args.Clone();
			if (!Browsable)
				fIsBrowsable = false;

			fInitializationLog.Add(String.Format(CultureInfo.CurrentCulture, Message, args));
		}

		#endregion

		#region TModelElementImpl overrides

		public new bool IsSame(IModelElement value) 
		{
			return base.IsSame(value);
		}

		public new int GetIsSameHashCode()
		{
			return base.GetIsSameHashCode();
		}

		public new string Name
		{
			get
			{
				return base.Name;
			}
		}

		public new IConstraintCollection Constraints
		{
			get
			{
				return base.Constraints;
			}
		}

		public new ITaggedValueCollection TaggedValues
		{
			get
			{
				return base.TaggedValues;
			}
		}

		public new IPackage Package
		{
			get
			{
				return base.Package;
			}
		}

		#endregion

		/// <summary>
		/// Adds the full name, throwing if it is already present; a dotted name is also filed under
		/// its last segment. Example: after "A.X" and then "B.X", "X" maps to the ambiguity marker,
		/// and further "X" names leave it there.
		/// </summary>
		static void RegisterClassifier([In] EcoTypeSystemImpl Self, IClassifier classifier)
		{
			string fnt = classifier.Name;
			Self.fAllClassifiersByName.Add(fnt, classifier);
			if (fnt.IndexOf('.') != -1)
			{
				string snt = fnt.Substring(fnt.LastIndexOf('.') + 1);
				if (Self.fAllClassifiersByShortName[snt] != null)
				{
					Self.fAllClassifiersByShortName[snt] = C_AmbigousTypeMarker;
				}
				else
				{
					Self.fAllClassifiersByShortName.Add(snt, classifier);
				}
			}
		}

		/// <summary>
		/// A single-valued end carrying the Embed tagged value; an association with such an end
		/// gets no implicit link class.
		/// </summary>
		static bool IsEmbeddedSingleEnd(IAssociationEnd ae)
		{
			return ae.Multiplicity.IsSingle && EcoTaggedValues.Embed.GetValue(ae.TaggedValues);
		}
	}

	#endregion

}
