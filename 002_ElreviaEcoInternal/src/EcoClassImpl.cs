/*
 * Builds and serves the runtime view of one model class. The constructor reads the owning
 * UmlClassImpl's tagged values and superclass to settle string representation, versioning,
 * persistence and locking mode. It then lays out flattened lists of structural features and
 * methods, with inherited entries first. The constructor reads the superclass's finished lists,
 * and InitializeDerivationExpressions reads the superclass's derivation array, so a superclass
 * must be processed before its subclasses. FixupVersioned and InitializeDerivationExpressions are
 * later steps run on a constructed object, after which GetDerivationOcl looks up expressions by
 * feature index. Type queries such as IsA, ConformsTo and LeastCommonType all come down to the
 * owner's inheritance check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Support;
using Elrevia.Eco.Internal.Units;

using Elrevia.Delphi;
using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public sealed partial class EcoClassImpl : IEcoClass
    {
        /// <summary>
        /// The model class this runtime view describes; the type queries and the Id, IsAbstract,
        /// IsLinkClass and TypeSystem values are read from it.
        /// </summary>
        private UmlClassImpl fOwner;
        /// <summary>
        /// Features in layout order: the superclass's full list first, then own attributes,
        /// association ends, link-object ends and inner-link ends; AddToAllStructralFeatures keeps
        /// names unique in it.
        /// </summary>
        private UmlStructuralFeatureImplCollection fAllStructuralFeatures;
        private MethodCollectionImpl fAllMethods;
        /// <summary>
        /// Position of the first feature declared by this class, equal to the superclass's feature
        /// count, or 0 for a class without a superclass.
        /// </summary>
        private int fFirstOwnStructuralFeatureIndex;
        private string fDefaultStringRepresentation;
        private bool fVersioned;
        private bool fGenerateDefaultRegion;
        private bool fPersistent;
        /// <summary>
        /// Derivation expressions indexed like fAllStructuralFeatures. The array is sized only up
        /// to the last derived feature, so it can be shorter than the feature list, and on a first
        /// initialization the slots of non-derived own features stay null.
        /// </summary>
        private string[] fDerivationExpressions;
        private OptimisticLockingMode fOptimisticLockingMode;
        /// <summary>
        /// Index handed in by whoever creates this object; this class only stores it and returns it
        /// through InternalIndex.
        /// </summary>
        private int fInternalIndex;

        /// <summary>
        /// Returns the nearest class that both this class and Classifier conform to. That is this
        /// class if Classifier is a subclass of it, or Classifier if this class is a subclass of
        /// it; otherwise the question is repeated on this class's superclass, climbing until one
        /// level matches. Example: for siblings Dog and Cat under Animal, Dog's call fails both
        /// checks and recurses to Animal, where Cat IsA Animal returns Animal.
        /// </summary>
        public IClassifier LeastCommonType(IClassifier Classifier)
        {
            object classifierObject = Classifier;
            IClassifier result;
            UmlClassImpl umlClass;
            if ((classifierObject != null) && classifierObject is UmlClassImpl)
            {
                umlClass = (UmlClassImpl) classifierObject;
                if (umlClass.IsA(this.fOwner))
                {
                    result = this.fOwner;
                }
                else if (this.IsA(umlClass))
                {
                    result = umlClass;
                }
                else
                {
                    result = this.fOwner.SuperClassImpl.get_EcoClassifier().LeastCommonType(Classifier);
                }
            }
            else
            {
                // Any classifier that is not a UmlClassImpl, including null, has no common type
                // here.
                result = null;
            }

            return result;
        }

        public bool ConformsTo(IClassifier CompareElement)
        {
            bool result;
            result = this.IsA(CompareElement);
            return result;
        }

        /// <summary>
        /// Performs no real conversion. The value is returned unchanged when this class conforms to
        /// toType, and ArgumentNonConformException naming both classes is thrown otherwise; a null
        /// toType throws before any check.
        /// </summary>
        public object ConvertAsObject(object value, IClassifier toType)
        {
            if (toType == null)
            {
                throw new ArgumentNullException("toType");
            }

            object result;
            if (this.IsA(toType))
            {
                result = value;
            }
            else
            {
                throw new ArgumentNonConformException(fOwner.Name, toType.Name);
            }

            return result;
        }

        public bool IsA(IClassifier Classifier)
        {
            bool result;
            result = fOwner.IsA(Classifier);
            return result;
        }

        public IEcoTypeSystem TypeSystem
        {
            get
            {
                IEcoTypeSystem result;
                result = this.fOwner.EcoTypeSystem;
                return result;
            }
        }

        public bool IsAbstract
        {
            get
            {
                bool result;
                result = this.fOwner.IsAbstract;
                return result;
            }
        }

        public string DefaultStringRepresentation
        {
            get
            {
                string result;
                result = this.fDefaultStringRepresentation;
                return result;
            }
        }

        public bool Versioned
        {
            get
            {
                bool result;
                result = this.fVersioned;
                return result;
            }
        }

        public IStructuralFeatureCollection AllStructuralFeatures
        {
            get
            {
                IStructuralFeatureCollection result;
                result = this.fAllStructuralFeatures;
                return result;
            }
        }

        public IMethodCollection AllMethods
        {
            get
            {
                IMethodCollection result;
                result = this.fAllMethods;
                return result;
            }
        }

        public int FirstOwnStructuralFeatureIndex
        {
            get
            {
                int result;
                result = this.fFirstOwnStructuralFeatureIndex;
                return result;
            }
        }

        public IClass SuperClass
        {
            get
            {
                IClass result;
                result = fOwner.SuperClassImpl;
                return result;
            }
        }

        public bool Persistent
        {
            get
            {
                bool result;
                result = this.fPersistent;
                return result;
            }
        }

        public bool IsLinkClass
        {
            get
            {
                bool result;
                result = this.fOwner.get_IsAssociationClass();
                return result;
            }
        }

        public int InternalIndex
        {
            get
            {
                int result;
                result = this.fInternalIndex;
                return result;
            }
        }

        public bool GenerateDefaultRegion
        {
            get
            {
                bool result;
                result = this.fGenerateDefaultRegion;
                return result;
            }
        }

        public OptimisticLockingMode OptimisticLockingMode
        {
            get
            {
                OptimisticLockingMode result;
                result = this.fOptimisticLockingMode;
                return result;
            }
        }

        /// <summary>
        /// A feature past the end of fDerivationExpressions, or any feature while the array is
        /// still null, yields an empty string. Example: with an array of length 3, a feature at
        /// index 5 returns "" while one at index 2 returns whatever that slot holds.
        /// </summary>
        public string GetDerivationOcl(IStructuralFeature feature)
        {
            int featureIndex;
            featureIndex = feature.EcoStructuralFeature.IndexInAllStructuralFeatures;
            int index;
            index = featureIndex;
            string result;
            if (index < (((this.fDerivationExpressions != null) ? (this.fDerivationExpressions.Length) : (0))))
            {
                result = this.fDerivationExpressions[index];
            }
            else
            {
                result = "";
            }

            return result;
        }

        public string Id
        {
            get
            {
                string result;
                result = this.fOwner.Id;
                return result;
            }
        }

        /// <summary>
        /// Keeps names unique in the flattened list. A second feature whose name is already
        /// present, whether inherited or own, is not added and is reported through
        /// InitializationError on the owner with the class and feature names.
        /// </summary>
        private void AddToAllStructralFeatures(IStructuralFeature feature)
        {
            if ((this.fAllStructuralFeatures.GetItemByName(feature.Name) == null))
            {
                this.fAllStructuralFeatures.AddNamed(feature);
            }
            else
            {
                UmlClassImpl owningClass;
                bool raiseError;
                string message;
                object[] args;
                owningClass = this.fOwner;
                raiseError = true;
                message = Elrevia.Delphi.Units.System.LoadResString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sMultipleClassFeaturesSameName");
                args = new object[2];
                args[0] = this.fOwner.Name;
                args[1] = feature.Name;
                owningClass.InitializationError(raiseError, message, args);
            }

        }

        /// <summary>
        /// Order matters here: inherited features are copied before own ones so they keep the
        /// indices they had in the superclass, which means the superclass's EcoClass must already
        /// hold its complete lists.
        /// </summary>
        public EcoClassImpl(UmlClassImpl owner, int InternalIndex)
        {
            UmlFeatureImpl localFeature;
            AssociationEndNormalImpl localNavigableEnd;
            string linkObjectName;
            this.fOwner = owner;
            this.fAllStructuralFeatures = new UmlStructuralFeatureImplCollection();
            this.fAllMethods = new MethodCollectionImpl();
            this.fInternalIndex = InternalIndex;
            ITaggedValueCollection localTaggedValues = fOwner.TaggedValues;
            IEcoClass superEcoClass;
            if (owner.SuperClassImpl != null)
            {
                superEcoClass =  owner.SuperClassImpl.EcoClassImpl1;
            }
            else
            {
                superEcoClass = null;
            }
            // An empty tag value means inherit: the superclass's representation is taken, and that
            // value may itself have been inherited from further up.
            this.fDefaultStringRepresentation = EcoTaggedValues.DefaultStringRepresentation.GetValue(localTaggedValues, "");
            if (((Elrevia.Delphi.Units.System.StringCompare(this.fDefaultStringRepresentation, "")) == 0) && (superEcoClass != null))
            {
                this.fDefaultStringRepresentation = superEcoClass.DefaultStringRepresentation;
            }

            // Versioned defaults to the superclass's setting, or false without a superclass, and
            // the class's own Versioned tag overrides it.
            this.fVersioned = (EcoTaggedValues.Versioned.GetValue(localTaggedValues, (superEcoClass != null) && superEcoClass.Versioned));
            // Unlike the other settings, GenerateDefaultRegion is not inherited and defaults to
            // false.
            this.fGenerateDefaultRegion = EcoTaggedValues.GenerateDefaultRegion.GetValue(localTaggedValues, false);

            // The locking mode is inherited first, with TimeStamp when there is no superclass, so
            // the OptimisticLocking tag read below only has to override it.
            if (superEcoClass != null)
                fOptimisticLockingMode = superEcoClass.OptimisticLockingMode;
            else
                fOptimisticLockingMode = OptimisticLockingMode.TimeStamp;
            
            this.fPersistent = owner.GetEffectivePersistent();

            this.fOptimisticLockingMode = EcoTaggedValues.OptimisticLocking.GetValue(localTaggedValues, this.fOptimisticLockingMode);
            if (owner.SuperClassImpl != null)
            {
                // Own features start right after the inherited ones; for example, a superclass
                // with 4 features makes own features begin at index 4.
                this.
                    fFirstOwnStructuralFeatureIndex = owner.SuperClassImpl.get_EcoClass().AllStructuralFeatures.Count;
                foreach (object superFeature in owner.SuperClassImpl.get_EcoClass().AllStructuralFeatures)
                {
                    IStructuralFeature item = superFeature as IStructuralFeature;
                    this.AddToAllStructralFeatures(item);
                }

                // Inherited methods keep the superclass's order, and a method of the same name
                // declared on this class takes the inherited one's slot, so an override keeps its
                // position. A same-named own feature that is not a method leaves the inherited
                // method in place.
                foreach (object superMethod in owner.SuperClassImpl.get_EcoClass().AllMethods)
                {
                    MethodImpl item = superMethod as MethodImpl;
                    object ownFeature;
                    ownFeature = owner.get_Features().GetItemByName(item.Name);
                    MethodImpl item2 = ownFeature as MethodImpl;
                    if (item2 != null)
                    {
                        this.fAllMethods.AddNamed(item2);
                    }
                    else
                    {
                        this.fAllMethods.AddNamed(item);
                    }
                }
            }
            else
            {
                this.fFirstOwnStructuralFeatureIndex = 0;
            }

            foreach (object featureObject in fOwner.get_Features())
            {
                localFeature = featureObject as UmlFeatureImpl;
                // Attributes go straight in; association ends and methods need the extra handling
                // below.
                if (((localFeature.get_FeatureType() == FeatureType.Attribute)))
                {
                    this.AddToAllStructralFeatures((IStructuralFeature) localFeature);
                }
                else if (((localFeature.get_FeatureType() == FeatureType.AssociationEnd)))
                {
                    localNavigableEnd = (AssociationEndNormalImpl) localFeature;
                    // An end is listed when it is navigable or when its association is not tagged
                    // Derived, so only non-navigable ends of derived associations are left out.
                    if ((localNavigableEnd.get_IsNavigable() || (!UmlTaggedValues.Derived.GetValue(localNavigableEnd.AssociationInfo.TaggedValues))))
                    {
                        this.AddToAllStructralFeatures(localNavigableEnd);
                        if (localNavigableEnd.AssociationInfo.get_AssociationClass() != null)
                        {
                            // When either end's class conforms to the other's, as on a
                            // self-association, the end name is prefixed so the link-object
                            // features of the two ends get distinct names. Otherwise the
                            // association class name alone is used. Example: ends "parent" and
                            // "child" on Person with association class Link give "parentLink" and
                            // "childLink".
                            if ((localNavigableEnd.OwningClass.IsA(((IAssociationEnd) ((AssociationEndImplBase)localNavigableEnd).OppositeEnd).Owner) || ((AssociationEndNormalImpl) ((AssociationEndImplBase)localNavigableEnd).OppositeEnd).OwningClass.IsA(localNavigableEnd.OwningClass)))
                            {
                                linkObjectName = localNavigableEnd.Name + localNavigableEnd.AssociationInfo.get_AssociationClass().Name;
                            }
                            else
                            {
                                linkObjectName = localNavigableEnd.AssociationInfo.get_AssociationClass().Name;
                            }

                            this.AddToAllStructralFeatures(new AssociationEndToLinkObjectImpl(linkObjectName, localNavigableEnd, this.fOwner));
                        }
                    }
                }
                else if ((localFeature.get_FeatureType() == FeatureType.Method))
                {
                    // Methods already placed as overrides by the inherited-method loop are skipped
                    // here, so each appears once.
                    if (!this.fAllMethods.Contains(localFeature))
                    {
                        this.fAllMethods.AddNamed(localFeature);
                    }
                }
            }

            // A class tied to an association also gets one inner-link feature per association end,
            // with end 1 added before end 0.
            if (this.fOwner.get_Association() != null)
            {
                this.AddToAllStructralFeatures(new AssociationEndInnerLinkImpl(this.fOwner, this.fOwner.AssociationInfo, this.fOwner.get_Association()[1]));
                this.AddToAllStructralFeatures(new AssociationEndInnerLinkImpl(this.fOwner, this.fOwner.AssociationInfo, this.fOwner.get_Association()[0]));
            }

        }

        /// <summary>
        /// Turns versioning on for an implicit class bound to an association when the classes
        /// owning both ends are versioned; it never turns versioning off. It reads the end classes'
        /// EcoClass.Versioned, so those must already be constructed.
        /// </summary>
        public void FixupVersioned()
        {
            if (this.fOwner.IsImplicit && (this.fOwner.get_Association() != null) && ((IClass) this.fOwner.get_Association()[0].Owner).EcoClass.Versioned && ((IClass) this.fOwner.get_Association()[1].Owner).EcoClass.Versioned)
            {
                this.fVersioned = true;
            }

        }

        /// <summary>
        /// Fills fDerivationExpressions in four steps. It parses the DerivationExpressions tag into
        /// name-to-expression overrides, then sizes the array up to the last derived feature. Next
        /// it takes the superclass's expressions and each own derived feature's DerivationOCL tag,
        /// and finally it applies the overrides. The superclass's array is read directly, so the
        /// superclass must have run this first.
        /// </summary>
        public void InitializeDerivationExpressions()
        {
            int i;
            StringCollection overrides;
            int length;
            int index;
            char[] separators;
            StringEnumerator enumerator;
            IDisposable disposable;
            string overrideName;
            string[] splitted;
            int fromIndex;
            int toIndex;
            string name;
            IStructuralFeature localFeature;
            overrides=CommaTextSupport.CommaTextToStringCollection(EcoTaggedValues.DerivationExpressions.GetValue(fOwner.TaggedValues, ""));
            separators = new char[1];
            separators[0]= '=';
            Hashtable overridesTable = new Hashtable();
            if (overrides.Count > 0)
            {
                enumerator = ((StringEnumerator) (overrides.GetEnumerator()));
                try
                {
                    while (enumerator.MoveNext())
                    {
                        overrideName = ((string) (enumerator.Current));
                        // Each entry splits on its first '=' only, so an expression that itself
                        // contains '=' stays whole; for example, "total=a = b" gives key "total"
                        // and value "a = b". A later entry for the same name replaces an earlier
                        // one in the table.
                        splitted = overrideName.Trim().Split(separators, 2);
                        if (((splitted != null ? splitted.Length : 0)) == 2)
                        {
                            overridesTable[splitted[0].Trim()] = splitted[1].Trim();
                        }
                        else
                        {
                            // An entry without any '=' is reported through InitializationError
                            // with the offending text.
                            UmlClassImpl owningClass;
                            bool raiseError;
                            string message;
                            object[] args;
                            owningClass = fOwner;
                            raiseError = true;
                            message = Elrevia.Delphi.Units.System.LoadResString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sNotValidOclDerivationOverride");
                            args = new object[1];
                            args[0] = overrideName;
                            owningClass.InitializationError(raiseError, message, args);
                        }
                    }
                }
                finally
                {
                    disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }

                }
            }

            // toIndex starts at the last slot of the superclass's array, and the scan over own
            // features moves it to the last derived one. Example: a superclass array of length 2
            // and own features at indices 2 to 5, with only index 3 derived, give toIndex 3 and an
            // array of length 4.
            if (SuperClass != null)
            {
                toIndex= (((fOwner.SuperClassImpl.EcoClassImpl1.fDerivationExpressions != null) ? (fOwner.SuperClassImpl.EcoClassImpl1.fDerivationExpressions.Length) : 0) - 1);
            }
            else
            {
                toIndex = -1;
            }

            fromIndex=((toIndex + 1));
            length= (((AllStructuralFeatures.Count)-1));
            index=fromIndex;
            if ((length >= index))
            {
                length++;

                do
                {
                    if ((AllStructuralFeatures[index].EcoStructuralFeature.IsDerived))
                    {
                        toIndex=index;
                    }

                    index++;
                }
                while (!(index == length));
            }

            // Earlier contents are carried into the new array, then the superclass's expressions
            // are copied over its start. The new length is never below the superclass's, because
            // toIndex never drops under that array's last slot.
            object[]  temp=  this.fDerivationExpressions;
            this.fDerivationExpressions = new string[Math.Max(toIndex + 1, 0)];
            object[]  source = temp;
            object[]  destination = fDerivationExpressions;
            int len = Math.Min((toIndex + 1), (((source == null ? 0 : source.Length) )));
            if (((toIndex + 1) > 0) && (source != null))
            {
                System.Array.Copy(source, destination, len);
            }

            if (fOwner.SuperClassImpl != null)
            {
                fOwner.SuperClassImpl.EcoClassImpl1.fDerivationExpressions.CopyTo(fDerivationExpressions, 0);
            }
            // Only own derived features up to toIndex read their DerivationOCL tag; inherited
            // slots keep the superclass's values.
            i=toIndex;
            length= (i);
            index=fromIndex;
            if ((length >= index))
            {
                length++;

                do
                {
                    if ((AllStructuralFeatures[index].EcoStructuralFeature.IsDerived))
                    {
                        fDerivationExpressions[index]=((string) (EcoTaggedValues.DerivationOCL.GetValue(((IModelElement) AllStructuralFeatures[index]).TaggedValues, "")));
                    }

                    index++;
                }
                while (!(index == length));
            }


            // Overrides may name inherited derived features, letting a subclass replace an
            // inherited expression; names that are not found or not derived are ignored without
            // error.
            foreach (string key in overridesTable.Keys)
            {
                name=key;
                localFeature=AllStructuralFeatures.GetItemByName(name);
                if (((localFeature != null) && localFeature.EcoStructuralFeature.IsDerived))
                {
                    fDerivationExpressions[localFeature.EcoStructuralFeature.IndexInAllStructuralFeatures]=((string) (overridesTable[name]));
                }
            }

        }

        [Browsable(false)]
        public UmlStructuralFeatureImplCollection AllStructuralFeaturesImpl
        {
            get
            {
                UmlStructuralFeatureImplCollection result;
                result = this.fAllStructuralFeatures;
                return result;
            }
        }

        /// <summary>
        /// Free and the members below delegate to TObjectHelper; the static ones take an
        /// EcoClassImplFactory class reference as Self instead of an instance.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        
        [return: TAliasType(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethod(4u)]
        public static string ClassName(EcoClassImplFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(EcoClassImplFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(EcoClassImplFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4u)]
        public static Type ClassInfo(EcoClassImplFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(EcoClassImplFactory Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4u)]
        public static MemberInfo MethodAddress(EcoClassImplFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(EcoClassImplFactory Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the BoldSystemRT type initializer to run before this class is first used.
        /// </summary>
        static EcoClassImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }
        

    }

    /// <summary>The class reference of EcoClassImpl.</summary>
    public class EcoClassImplFactory : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Class reference bound to the EcoClassImpl type, the kind of value the static class-level
        /// helpers above take as Self.
        /// </summary>
        public EcoClassImplFactory() : base(typeof(EcoClassImpl)) { }
    }
}
