/*
 * Builds and holds, for one model class, a member policy object for each of its structural
 * features. The policy type depends on whether the feature is an association end or an attribute,
 * and on whether it is derived, multi-valued, points to a link object, or is stored in the object.
 * The constructor also maps loopback indexes to feature positions and looks up two constructors on
 * the class's object type by reflection. Later calls read these cached arrays and constructors to
 * create link objects, frontend objects and new objects, using the cache and service provider of
 * the owning DefaultFrontsidePolicy.
 */
using System;

namespace Elrevia.Eco.Internal {
  [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.FrontsidePolicy")]
  public partial class ClassFrontsidePolicy {
    /// <summary>
    /// One policy per structural feature, indexed like AllStructuralFeatures. A feature that is
    /// neither an association end nor an attribute leaves its slot null.
    /// </summary>
    private MemberFrontsidePolicy[] fMembers;
    private DefaultFrontsidePolicy fOwner;
    private Elrevia.Eco.UmlRt.IClass fClass;
    /// <summary>
    /// Maps a loopback index to a position in AllStructuralFeatures, with -1 where no feature uses
    /// that index. The array is sized by the feature count, so a loopback index at or above that
    /// count throws IndexOutOfRangeException in the constructor.
    /// </summary>
    private int[] fMemberIndexByLoopbackIndex;
    /// <summary>
    /// Constructor taking IContent, used by CreateFrontendObject. It is null when the object type
    /// has no such constructor or the class has no object type.
    /// </summary>
    private System.Reflection.ConstructorInfo fFrontEndObjectConstructorInfo;
    /// <summary>
    /// Constructor taking IEcoServiceProvider, used by CreateNewObject. It is null under the same
    /// conditions as the IContent constructor.
    /// </summary>
    private System.Reflection.ConstructorInfo fNewObjectConstructorInfo;
    /// <summary>
    /// Set after the first search in GetPreDeleteMethod, so a type without PreDelete is not
    /// searched again.
    /// </summary>
    private bool fPreDeleteIntitialized;
    private System.Reflection.MethodInfo fPreDeleteMethod;

    /// <summary>
    /// Always throws. The resource message is formatted under the current culture with the
    /// caller-supplied method name and the class name.
    /// </summary>
    protected void ThrowException(string method) {
      System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
      string message = Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sClassFailureMessage");
      object[] args = new object[2] { method, ((Elrevia.Eco.UmlRt.IModelElement)fClass).Name };
      throw new System.InvalidOperationException(string.Format(culture, message, args));
    }

    public ClassFrontsidePolicy(Elrevia.Eco.UmlRt.IClass @class, DefaultFrontsidePolicy owner) {
      fOwner = owner;
      fClass = @class;
      // Without an object type, both constructor fields stay null. CreateFrontendObject then falls
      // back to LoopBackObjectProvider, and CreateNewObject throws.
      if (((Elrevia.Eco.UmlRt.IClassifier)@class).ObjectType != null) {
        System.Type[] parameterTypes = new System.Type[1];
        parameterTypes[0] = typeof(Elrevia.Eco.ObjectImplementation.IContent);
        fFrontEndObjectConstructorInfo = ((Elrevia.Eco.UmlRt.IClassifier)@class).ObjectType.GetConstructor(parameterTypes);
        // The one-element array is reused for the second lookup once the first GetConstructor call
        // has returned.
        parameterTypes[0] = typeof(Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider);
        fNewObjectConstructorInfo = ((Elrevia.Eco.UmlRt.IClassifier)@class).ObjectType.GetConstructor(parameterTypes);
      }
      int featureCount = ((System.Collections.ICollection)@class.EcoClass.AllStructuralFeatures).Count;
      fMemberIndexByLoopbackIndex = new int[featureCount];
      // Filling with -1 keeps unused slots distinct from a feature at position 0.
      for (int i = 0; i < fMemberIndexByLoopbackIndex.Length; i++)
        fMemberIndexByLoopbackIndex[i] = -1;
      for (int i = 0; i < featureCount; i++) {
        Elrevia.Eco.UmlRt.IStructuralFeature sf = @class.EcoClass.AllStructuralFeatures[i];
        if (sf.EcoStructuralFeature.LoopbackIndex >= 0) {
          // Two features may not share a loopback index. Example: if features 2 and 5 both have
          // index 3, pass i=2 stores 2 in slot 3, and pass i=5 finds slot 3 taken and throws,
          // naming features 5 and 2, the class and index 3.
          if (fMemberIndexByLoopbackIndex[sf.EcoStructuralFeature.LoopbackIndex] != -1) {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            string message = Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sConflictingLoopBackIndexes");
            object[] args = new object[4] { ((Elrevia.Eco.UmlRt.IModelElement)sf).Name, ((Elrevia.Eco.UmlRt.IModelElement)@class.EcoClass.AllStructuralFeatures[fMemberIndexByLoopbackIndex[sf.EcoStructuralFeature.LoopbackIndex]]).Name, ((Elrevia.Eco.UmlRt.IModelElement)@class).Name, sf.EcoStructuralFeature.LoopbackIndex };
            throw new System.InvalidOperationException(string.Format(culture, message, args));
          } else 
            fMemberIndexByLoopbackIndex[sf.EcoStructuralFeature.LoopbackIndex] = i;
        }
      }
      // Policies are built in a second pass, so a loopback conflict throws before any policy
      // object exists.
      fMembers = new MemberFrontsidePolicy[featureCount];
      for (int i = 0; i < featureCount; i++) {
        Elrevia.Eco.UmlRt.IStructuralFeature sf = @class.EcoClass.AllStructuralFeatures[i];
        bool isMultiLink;
        bool isReverseMultiLink;
        bool isAssociationClassEnd;
        bool isEmbeddedAssociationEnd;
        if (((Elrevia.Eco.UmlRt.IFeature)sf).FeatureType == Elrevia.Eco.UmlRt.FeatureType.AssociationEnd) {
          Elrevia.Eco.UmlRt.IAssociationEnd assEnd = ((Elrevia.Eco.UmlRt.IAssociationEnd)(object)(sf));
          // An upper bound of 1 makes a single link; 2 or more makes a multilink. The opposite end
          // is tested the same way, and a missing opposite end counts as single.
          isMultiLink = ((Elrevia.Eco.UmlRt.IStructuralFeature)assEnd).Multiplicity.Upper > 1;
          isReverseMultiLink = assEnd.OppositeEnd != null && ((Elrevia.Eco.UmlRt.IStructuralFeature)assEnd.OppositeEnd).Multiplicity.Upper > 1;
          isAssociationClassEnd = assEnd.EcoAssociationEnd.AssociationClassEndPointingHere != null;
          isEmbeddedAssociationEnd = ((Elrevia.Eco.UmlRt.IEcoStructuralFeature)assEnd.EcoAssociationEnd).IsStoredInObject;
          // Derived is tested first, so a derived end gets a derived policy whatever its kind or
          // multiplicity.
          if (((Elrevia.Eco.UmlRt.IStructuralFeature)assEnd).EcoStructuralFeature.IsDerived) {
            if (isMultiLink)
              fMembers[i] = new DerivedMultilinkFrontsidePolicy(assEnd, this);
            else 
              fMembers[i] = new DerivedMemberFrontsidePolicy(assEnd, this);
          } else if (assEnd.AssociationEndKind == Elrevia.Eco.UmlRt.AssociationEndKind.ToLinkObject) {
            // Ends pointing to a link object split only on their own multiplicity; the opposite
            // end's multiplicity and embedding are not consulted.
            if (isMultiLink)
              fMembers[i] = new ToInnerMultiFrontsidePolicy(assEnd, this);
            else 
              fMembers[i] = new ToInnerSingleFrontsidePolicy(assEnd, this);
          } else if (assEnd.AssociationEndKind == Elrevia.Eco.UmlRt.AssociationEndKind.InnerLink)
            fMembers[i] = new InnerLinkFrontsidePolicy(assEnd, this);
          else if (isMultiLink) {
            // For a multilink, a multi opposite end wins over an association class end. For a
            // single link, the association class end is tested before a multi opposite end, and
            // embedding is checked last.
            if (isReverseMultiLink)
              fMembers[i] = new MultiMultiFrontsidePolicy(assEnd, this);
            else if (isAssociationClassEnd)
              fMembers[i] = new IndirectMultiSingleFrontsidePolicy(assEnd, this);
            else 
              fMembers[i] = new DirectMultiFrontsidePolicy(assEnd, this);
          } else if (isAssociationClassEnd)
            fMembers[i] = new IndirectSingleFrontsidePolicy(assEnd, this);
          else if (isReverseMultiLink)
            fMembers[i] = new DirectSingleMultiFrontsidePolicy(assEnd, this);
          else if (isEmbeddedAssociationEnd)
            fMembers[i] = new DirectSingleSingleEmbeddedFrontsidePolicy(assEnd, this);
          else 
            fMembers[i] = new DirectSingleSingleNonembeddedFrontsidePolicy(assEnd, this);
        } else if (((Elrevia.Eco.UmlRt.IFeature)sf).FeatureType == Elrevia.Eco.UmlRt.FeatureType.Attribute) {
          // An attribute becomes either a derived member policy or a plain attribute policy.
          if (sf.EcoStructuralFeature.IsDerived)
            fMembers[i] = new DerivedMemberFrontsidePolicy(sf, this);
          else 
            fMembers[i] = new AttributeFrontsidePolicy(sf, this);
        }
      }
    }

    /// <summary>
    /// Performs no bounds check; member is a position in AllStructuralFeatures, and the result may
    /// be null for an unhandled feature kind.
    /// </summary>
    public MemberFrontsidePolicy GetMemberPolicy(int member) {
      MemberFrontsidePolicy result = fMembers[member];
      return result;
    }

    public Elrevia.Eco.Cache.ICache GetCache() {
      Elrevia.Eco.Cache.ICache result = this.Owner.Cache;
      return result;
    }

    /// <summary>
    /// Returns -1 for a loopback index that no feature uses.
    /// </summary>
    public int GetMemberIndexByLoopbackIndex(int loopbackIndex) {
      int result = fMemberIndexByLoopbackIndex[loopbackIndex];
      return result;
    }

    /// <summary>
    /// Both ends are looked up by their position in AllStructuralFeatures, so each must be a member
    /// of this class's feature list.
    /// </summary>
    public Elrevia.Eco.Cache.Locator CreateNewLinkObject(Elrevia.Eco.Cache.Locator locator1, Elrevia.Eco.UmlRt.IAssociationEnd end1, Elrevia.Eco.Cache.Locator locator2, Elrevia.Eco.UmlRt.IAssociationEnd end2) {
      Elrevia.Eco.Cache.Locator result;
      int id1 = ((Elrevia.Eco.UmlRt.IEcoStructuralFeature)end1.EcoAssociationEnd).IndexInAllStructuralFeatures;
      int id2 = ((Elrevia.Eco.UmlRt.IEcoStructuralFeature)end2.EcoAssociationEnd).IndexInAllStructuralFeatures;
      MemberFrontsidePolicy member1 = this.GetMemberPolicy(id1);
      Elrevia.Eco.Cache.Locator loc;
      Elrevia.Eco.Cache.ICache cache;
      MemberFrontsidePolicy member2 = this.GetMemberPolicy(id2);
      cache = this.GetCache();
      // The link object's class is the owner of end1.
      loc = cache.CreateNewObject((Elrevia.Eco.UmlRt.IClass)(object)((Elrevia.Eco.UmlRt.IFeature)end1).Owner);
      // The new object is marked Existing and Modified before either end value is written.
      cache.SetExistenceState(loc, Elrevia.Eco.Cache.ExistenceState.Existing);
      cache.SetPersistenceState(loc, Elrevia.Eco.Cache.PersistenceState.Modified);
      cache.SetCurrentValue(loc, ((Elrevia.Eco.UmlRt.IStructuralFeature)end1), locator1);
      cache.SetCurrentValue(loc, ((Elrevia.Eco.UmlRt.IStructuralFeature)end2), locator2);
      // EndModify runs on both end policies only after both end values are set, so each sees a
      // fully linked object.
      member1.EndModify(loc);
      member2.EndModify(loc);
      ((Elrevia.Eco.ObjectImplementation.IContent)(object)(loc)).LoopbackValid();
      result = loc;
      return result;
    }

    public object CreateFrontendObject(Elrevia.Eco.ObjectImplementation.IContent contents) {
      object result;
      // A class without an object type gets a LoopBackObjectProvider wrapping the contents.
      if (((Elrevia.Eco.UmlRt.IClassifier)fClass).ObjectType == null)
        result = new LoopBackObjectProvider(contents);
      else if (fFrontEndObjectConstructorInfo != null) {
        object[] args = new object[1] { contents };
        result = fFrontEndObjectConstructorInfo.Invoke(args);
      } else 
        throw new System.InvalidOperationException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sNoSuitableConstructorFound"));
      return result;
    }

    public Elrevia.Eco.ObjectRepresentation.IObjectInstance CreateNewObject() {
      Elrevia.Eco.ObjectRepresentation.IObjectInstance result;
      object newObject;
      // Unlike CreateFrontendObject, new objects have no fallback, so a missing object type is an
      // error that names the class.
      if (((Elrevia.Eco.UmlRt.IClassifier)fClass).ObjectType == null) {
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        string message = Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sEcoTypeLacksNetClass");
        object[] messageArgs = new object[1];
        messageArgs[0] = ((Elrevia.Eco.UmlRt.IModelElement)fClass).Name;
        throw new System.InvalidOperationException(string.Format(culture, message, messageArgs));
      }
      if (fNewObjectConstructorInfo == null)
        throw new System.InvalidOperationException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sNoSuitableConstructorFound"));
      // The owner's service provider is the sole constructor argument.
      object[] args = new object[1] { Owner.ServiceProvider };
      newObject = fNewObjectConstructorInfo.Invoke(args);
      // The new object must implement ILoopBack and IObjectProvider, or the casts throw
      // InvalidCastException.
      result = ((Elrevia.Eco.ObjectRepresentation.IObjectProvider)(Elrevia.Eco.ObjectImplementation.ILoopBack)newObject).AsIObject().ObjectInstance;
      return result;
    }

    public System.Reflection.MethodInfo GetPreDeleteMethod() {
      System.Reflection.MethodInfo result;
      // The lookup runs once; later calls return the cached MethodInfo, which may be null.
      if (!fPreDeleteIntitialized) {
        if (((Elrevia.Eco.UmlRt.IClassifier)fClass).ObjectType != null)
          fPreDeleteMethod = Elrevia.Eco.Internal.Units.BoldUtils.GetMethod(((Elrevia.Eco.UmlRt.IClassifier)fClass).ObjectType, "PreDelete", new System.Type[0]);
        fPreDeleteIntitialized = true;
      }
      result = fPreDeleteMethod;
      return result;
    }

    [System.ComponentModel.BrowsableAttribute(false)]
    public DefaultFrontsidePolicy Owner {
      get {
        DefaultFrontsidePolicy result = fOwner;
        return result;
      }
    }

    /// <summary>
    /// This and the members below it forward to TObjectHelper with this instance or the class
    /// reference passed as Self.
    /// </summary>
    public void Free() {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }

    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.DelphiClassRef))]
    public Elrevia.Delphi.DelphiClassRef ClassType() {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// Self is cast to DelphiClassRef; ClassFrontsidePolicyFactory derives from it.
    /// </summary>
    [Elrevia.Delphi.TMethodAttribute(4u)]
    public static string ClassName(ClassFrontsidePolicy.ClassFrontsidePolicyFactory Self) {
      return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.DelphiClassRef)Self);
    }

    [Elrevia.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(ClassFrontsidePolicy.ClassFrontsidePolicyFactory Self, [System.Runtime.InteropServices.InAttribute()]string Name) {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.DelphiClassRef)Self, Name);
    }

    [Elrevia.Delphi.TMethodAttribute(4u)]
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.DelphiClassRef))]
    public static Elrevia.Delphi.DelphiClassRef ClassParent(ClassFrontsidePolicy.ClassFrontsidePolicyFactory Self) {
      return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.DelphiClassRef)Self);
    }

    [Elrevia.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(ClassFrontsidePolicy.ClassFrontsidePolicyFactory Self) {
      return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.DelphiClassRef)Self);
    }

    [Elrevia.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(ClassFrontsidePolicy.ClassFrontsidePolicyFactory Self, Elrevia.Delphi.DelphiClassRef AClass) {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.DelphiClassRef)Self, AClass);
    }

    [Elrevia.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(ClassFrontsidePolicy.ClassFrontsidePolicyFactory Self, [System.Runtime.InteropServices.InAttribute()]string AName) {
      return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.DelphiClassRef)Self, AName);
    }

    [Elrevia.Delphi.TMethodAttribute(4u)]
    public static string MethodName(ClassFrontsidePolicy.ClassFrontsidePolicyFactory Self, System.Reflection.MemberInfo ACode) {
      return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.DelphiClassRef)Self, ACode);
    }

    /// <summary>
    /// Looks up a field of this instance by name through TObjectHelper.
    /// </summary>
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()]string AName) {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message) {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
  }

    partial class ClassFrontsidePolicy
    {
        /// <summary>The class reference of ClassFrontsidePolicy.</summary>
        public class ClassFrontsidePolicyFactory : Elrevia.Delphi.DelphiClassRef
        {
            /// <summary>
            /// Passes typeof(ClassFrontsidePolicy) to the base so the reference denotes this class.
            /// </summary>
            public ClassFrontsidePolicyFactory() : base(typeof(ClassFrontsidePolicy)) { }
        }
    }
}
