// FrontsidePolicy.pas

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.Subscription;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.ObjectRepresentation;

using Elrevia.Eco.Internal.Units;
using Elrevia.Delphi.Units;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// Represents one domain object to the rest of the framework, answering element, object,
	/// property and state-machine queries by reading the cache of its owning
	/// DefaultFrontsidePolicy. The user-facing loopback object is created lazily through the class
	/// policy, and member reads and writes by loopback index are routed to that policy's member
	/// policies. Deleting first runs a recursive check of the delete rules on each association end,
	/// with a shared visited list. It then runs a pre-delete hook, clears or cascades the ends and
	/// updates existence and persistence state, all in one undo transaction. Change notifications
	/// go through a lazily created QualifiedPublisher keyed by feature or by policy qualifier.
	/// </summary>
	public class DefaultFrontsideLocator : Locator, 
		IElement, IObjectInstance, IFeatured, IContent, IPropertyCollection, IStateMachineAccess, IObjectContainer, IObject
	{
		/// <summary>
		/// Frontend object: built on demand by EnsuredLoopBack or handed in through the LoopBack
		/// setter; once set, AssertLoopbackUnassigned throws.
		/// </summary>
		private ILoopBack fLoopBack;
		/// <summary>
		/// Created only on first use by GetPublishers, so a locator with no subscribers never
		/// allocates one.
		/// </summary>
		private QualifiedPublisher fPublishers;

		/// <summary>
		/// Set once by the constructor; supplies the cache, undo service, service provider,
		/// variable factory and per-class policies used throughout.
		/// </summary>
		private DefaultFrontsidePolicy fPolicy;

    #region IElement Members

    /// <summary>
    /// Always Object; IsEqual relies on this value to recognise other object elements.
    /// </summary>
    public Elrevia.Eco.ObjectRepresentation.ContentType ContentType {
      get {
        return Elrevia.Eco.ObjectRepresentation.ContentType.Object;
      }
    }

    public bool IsProperty {
      get {
        return false;
      }
    }

    /// <summary>
    /// The element is read-only: Assign, Clear and the AsObject and ObjectInstance setters all
    /// throw NotSupportedException.
    /// </summary>
    public bool ReadOnly {
      get {
        return true;
      }
    }

    /// <summary>
    /// Looked up in the cache on every read rather than stored in the locator.
    /// </summary>
    Elrevia.Eco.UmlRt.IClassifier Elrevia.Eco.ObjectRepresentation.IElement.UmlType {
      get {
        return GetCache().GetUmlClass(this);
      }
    }

    /// <summary>
    /// Reading this creates the loopback object on first access.
    /// </summary>
    public object AsObject {
      get {
        return EnsuredLoopBack;
      }
      set {
        throw new NotSupportedException(Units.BORepresentationConst.sElementIsReadOnly);
      }
    }

    public bool Mutable {
      get {
        return false;
      }
    }

    /// <summary>
    /// A read-only clone can be this locator itself, since it cannot change; otherwise a fresh
    /// variable of the same class is created and assigned from this.
    /// </summary>
    public IElement CloneValue(bool @readonly)
    {
      if (@readonly)
        return this;

      IElement newObj = Policy.VariableFactory.CreateVariable(get_UMLClass());
      newObj.Assign(this);
      return newObj;
    }

    /// <summary>
    /// Only object elements can match; the other element's ObjectInstance is mapped back to its
    /// locator through the policy and compared by reference.
    /// </summary>
    public bool IsEqual(IElement element) 
    {
      return ((element.ContentType == Elrevia.Eco.ObjectRepresentation.ContentType.Object) &&
              (object.ReferenceEquals(Policy.LocatorForIObject(((IObject)element).ObjectInstance), this)));
    }

    /// <summary>
    /// Uses the reference hash, which matches the reference comparison in IsEqual.
    /// </summary>
    public int GetIsEqualHashCode()
    {
      return GetHashCode();
    }

    /// <summary>
    /// Builds a constant of the class's ordered-set collection type from an array holding this
    /// locator and null.
    /// </summary>
    public IElementCollection GetAsCollection()
    {
      return (IElementCollection) Policy.VariableFactory.CreateConstant(
        ((IElement)this).UmlType.CollectionType.CollectionKinds.OrderedSetType, 
        new IObject[] { this, null });
    }

    public void Assign(IElement element)
    {
      throw new NotSupportedException(Units.BORepresentationConst.sElementIsReadOnly);
    }

    /// <summary>
    /// Value subscribers are registered under the existence qualifier, not under a member feature.
    /// </summary>
    public void SubscribeToValue(ISubscriber subscriber) {
      Publishers.AddSubscription(DefaultFrontsidePolicy.C_ExistenceQualifier, subscriber);
    }

    #endregion IElement Members

    #region IObjectContainer Members

    Elrevia.Eco.UmlRt.IClass IObjectContainer.UmlClass {
      get {
        return GetCache().GetUmlClass(this);
      }
    }
    public Elrevia.Eco.UmlRt.IClass get_UMLClass() => ((IObjectContainer)this).UmlClass;

    /// <summary>
    /// A locator always holds exactly one object.
    /// </summary>
    int IObjectContainer.Count {
      get {
        return 1;
      }
    }

    /// <summary>
    /// Same construction as GetAsCollection, cast to IObjectList instead.
    /// </summary>
    public IObjectList GetAsList()
    {
      return (IObjectList) Policy.VariableFactory.CreateConstant(
        ((IElement)this).UmlType.CollectionType.CollectionKinds.OrderedSetType, 
        new IObject[] { this, null });
    }

    public void Clear()
    {
      throw new NotSupportedException(Units.BORepresentationConst.sElementIsReadOnly);
    }
    #endregion IObjectContainer Members

    public IEcoServiceProvider ServiceProvider {
      get {
        return fPolicy.ServiceProvider;
      }
    }

    /// <summary>
    /// Existence comes from the cache, so this reflects EndDelete having run.
    /// </summary>
    public bool Deleted {
      get {
        return (GetCache().GetExistenceState(this) == ExistenceState.Deleted);
      }
    }

    /// <summary>
    /// Runs the full recursive delete check on every read.
    /// </summary>
    public bool IsDeletable {
      get {
        return (NonDeletableReason == null);
      }
    }

    /// <summary>
    /// Starts a new check with an empty visited list and cascading on, and returns the first
    /// blocking reason or null.
    /// </summary>
    public INonDeletableReason NonDeletableReason {
      get {
        NonDeletableReason reason = InternalCanDelete(new System.Collections.ArrayList(), true);
        if (reason != null)
          return reason;
        return null;
      }
    }

    /// <summary>
    /// Rejects an already deleted object, then an undeletable one; the message names the blocking
    /// object's class and association end. The delete steps then run in one undo transaction.
    /// ClearAssociationEnds may delete further objects through their own Delete, and any exception
    /// rolls the transaction back and rethrows, undoing partial clears.
    /// </summary>
    public void Delete()
    {
      if (Deleted) 
      {
        throw new InvalidOperationException(Units.BORepresentationConst.sCannotDeleteDeletedObject);
      }
      NonDeletableReason reason = InternalCanDelete(new System.Collections.ArrayList(), true);
      if (reason != null) 
      {
        throw new InvalidOperationException(string.Format(System.Threading.Thread.CurrentThread.CurrentCulture,
          Units.BORepresentationConst.sCannotDeleteObject,
          reason.Obj.UmlClass.Name,
          reason.AssociationEnd.Name));
      }
      try 
      {
        fPolicy.UndoService.StartTransaction();
        PreDelete();
        ClearAssociationEnds(this);
        EndDelete();
        fPolicy.UndoService.CommitTransaction();
      } 
      catch (Exception) 
      {
        fPolicy.UndoService.RollbackTransaction();
        throw;
      }
    }

    public IObjectInstance ObjectInstance {
      get {
        return this;
      }
      set {
        throw new NotSupportedException(Units.BORepresentationConst.sElementIsReadOnly);
      }
    }

    /// <summary>
    /// Returns a new wrapper on each read.
    /// </summary>
    public IObjectStateMachine StateMachine {
      get {
        return new Elrevia.Eco.Internal.ObjectStateMachine(this);
      }
    }

    /// <summary>
    /// Takes one of three routes. A trigger fires with the raw parameters and returns null. A
    /// method with an implementation body has each raw argument wrapped in a variable of its
    /// declared parameter type, converted using the classifier of its runtime type, before
    /// evaluation. Any other method is called by reflection on the loopback object.
    /// </summary>
    public object Invoke(IMethod method, object[] parameters)
    {
      if (method.EcoMethod.IsTrigger) {
        StateMachine.Trigger(method.EcoMethod.Trigger, parameters);
        return null;
      }
      if (!(method.EcoMethod.Implementation == null)) {
        IVariableFactoryService factory = (IVariableFactoryService) Policy.ServiceProvider.GetEcoService(typeof(IVariableFactoryService));
        // A null parameters array gives a zero-length array and an upper bound of -1, so the loop
        // does not run.
        IElement[] wrappedParameters = new IElement[(parameters == null ? 0 : parameters.Length)];

        for (int i = 0, upper = ((parameters == null ? 0 : parameters.Length)-1); i <= upper; i++) 
        {
          wrappedParameters[i] = factory.CreateVariable(method.Parameters[i].Type);
          // A null argument leaves its variable unassigned instead of converting it.
          if (parameters[i] != null) {
            IClassifier classifier = Policy.TypeSystem.GetClassifierByType(parameters[i].GetType());
            wrappedParameters[i].AsObject = classifier.EcoClassifier.ConvertAsObject(parameters[i], method.Parameters[i].Type);
          }
        }
        // Reaches the IElement overload only when an implementation exists, so that overload
        // evaluates the body and does not call back here.
        return Invoke(method, wrappedParameters);
      }
      return method.EcoMethod.MethodInfo.Invoke(AsObject, parameters);
    }

    /// <summary>
    /// Resolves the name against AllMethods of the object's class; an unknown name raises
    /// ArgumentException naming the class and the method.
    /// </summary>
    public object Invoke(string methodName, object[] parameters)
    {
      IMethod method = get_UMLClass().EcoClass.AllMethods.GetItemByName(methodName);
      if (method == null) 
      {
        throw new ArgumentException(string.Format(System.Threading.Thread.CurrentThread.CurrentCulture,
          Units.BORepresentationConst.sUnknownMethodOnClass, 
          get_UMLClass().Name, 
          methodName), 
          "methodName");
      }
      return Invoke(method, parameters);
    }

    /// <summary>
    /// For a body, each element is bound to the declared parameter name at the same position, and
    /// the action language evaluates the body with this object as context. The result is unwrapped
    /// through AsObject.
    /// </summary>
    public object Invoke(IMethod method, IElement[] parameters)
    {
      if (method.EcoMethod.IsTrigger) {
        StateMachine.Trigger(method.EcoMethod.Trigger, parameters);
        return null;
      }
      if (!(method.EcoMethod.Implementation == null)) {
        IVariableFactoryService fabrique = (IVariableFactoryService) Policy.ServiceProvider.GetEcoService(typeof(IVariableFactoryService));
        IActionLanguageService evaluator = (IActionLanguageService) Policy.ServiceProvider.GetEcoService(typeof(IActionLanguageService));
        IModifiableVariableList varList = fabrique.CreateVariableList();
        for (int i = 0, upper = ((parameters == null ? 0 : parameters.Length)-1); i <= upper; i++) {
          varList.Add(method.Parameters[i].Name, parameters[i]);
        }
        return evaluator.Evaluate(this, method.EcoMethod.Implementation.Body, varList).AsObject;
      }
      // Without a body, elements are unwrapped and passed to the object[] overload, which then
      // takes its reflection route; each element must be non-null because AsObject is read.
      object[] objParams = new object[(parameters == null ? 0 : parameters.Length)];
      for (int i = 0, upper = ((parameters == null ? 0 : parameters.Length)-1); i <= upper; i++) {
        objParams[i] = parameters[i].AsObject;
      }
      return Invoke(method, objParams);
    }


    /// <summary>
    /// Only query methods with a body are evaluated through the OCL service with both subscribers,
    /// so the caller hears when the result may change. Everything else falls back to a plain Invoke
    /// with no subscription.
    /// </summary>
    public object InvokeQuery(IMethod method, IElement[] parameters, 
      ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber)
    {
      if (method.IsQuery && (method.EcoMethod.Implementation != null)) {
        IVariableFactoryService factory = 
          (IVariableFactoryService) Policy.ServiceProvider.GetEcoService(typeof(IVariableFactoryService));
        IOclService evaluator = 
          (IOclService) Policy.ServiceProvider.GetEcoService(typeof(IOclService));
        IModifiableVariableList varList = factory.CreateVariableList();
        for (int i = 0, upper = ((parameters == null ? 0 : parameters.Length)-1); i <= upper; i++) 
        {
          varList.Add(method.Parameters[i].Name, parameters[i]);
        }
        return evaluator.EvaluateAndSubscribe(this, varList, method.EcoMethod.Implementation.Body, 
          reevaluateSubscriber, resubscribeSubscriber).AsObject;
      }
      return Invoke(method, parameters);
    }

	  /// <summary>
	  /// The locator is its own property collection.
	  /// </summary>
	  public IPropertyCollection Properties
	  {
      get
      {
        return this;
      }
	  }

    /// <summary>
    /// One property per entry in AllStructuralFeatures of the object's class.
    /// </summary>
    int IPropertyCollection.Count
    {
      get
      {
        return get_UMLClass().EcoClass.AllStructuralFeatures.Count;
      }
    }

    /// <summary>
    /// Index positions follow AllStructuralFeatures.
    /// </summary>
    public IProperty this[int Index]
    {
      get
      {
        return this[(IStructuralFeature) get_UMLClass().EcoClass.AllStructuralFeatures[Index]];
      }
    }

    /// <summary>
    /// A new adapter is built on each call. Attributes get an attribute adapter; other features
    /// with upper bound 1 get a reference adapter, and any other upper bound gets a list adapter.
    /// </summary>
    public IProperty this[IStructuralFeature feature]
    {
      get
      {
        if (feature.FeatureType == FeatureType.Attribute)
        {
          return new TBoldAttributePropertyAdapter(this, feature);
        }
        else
        {
          if (feature.Multiplicity.Upper == 1)
          {
            return new TBoldObjectReferencePropertyAdapter(this, feature);
          }
          else
          {
            return new TBoldObjectListPropertyAdapter(this, feature);
          }
        }
      }
    }


    /// <summary>
    /// An unknown name raises ArgumentException naming the class and the member.
    /// </summary>
    public IProperty this[string Name]
    {
      get
      {
        IStructuralFeature member = get_UMLClass().EcoClass.AllStructuralFeatures.GetItemByName(Name);
        if (member == null)
        {
          throw new ArgumentException(string.Format(System.Threading.Thread.CurrentThread.CurrentCulture,
            Units.BORepresentationConst.sNoMemberWithName,
            get_UMLClass().Name,
            Name));
        }
        return this[member];
      }
    }

    /// <summary>
    /// A loopback index is first translated by the class policy into a member index.
    /// </summary>
    public IProperty GetByLoopbackIndex(int LoopbackIndex)
    {
      return this[GetClassFrontsidePolicy().GetMemberIndexByLoopbackIndex(LoopbackIndex)];
    }

    public void SubscribeToPropertyChanged(ISubscriber subscriber) 
    {
      Publishers.AddSubscription(DefaultFrontsidePolicy.C_PropertyValueChangeQualifier, subscriber);
    }

    /// <summary>
    /// The index is a loopback index; the class policy maps it to a member index before the member
    /// policy reads the value.
    /// </summary>
    public object get_MemberByIndex(int index)
    {
      ClassFrontsidePolicy classPolicy = GetClassFrontsidePolicy();
      int actualIndex = classPolicy.GetMemberIndexByLoopbackIndex(index);
      return classPolicy.GetMemberPolicy(actualIndex).RetrieveMemberValue(this);
    }

    /// <summary>
    /// Same mapping as get_MemberByIndex; passes false as the last argument, unlike SetState.
    /// </summary>
    public void set_MemberByIndex(int index, object value)
    {
      ClassFrontsidePolicy classPolicy = GetClassFrontsidePolicy();
      int actualIndex = classPolicy.GetMemberIndexByLoopbackIndex(index);
      classPolicy.GetMemberPolicy(actualIndex).ApplyMemberValue(this, value, false);
    }

    #region IObject Members

    public IObjectInstance AsIObject()
    {
      return this;
    }

    /// <summary>
    /// Throws once a loopback exists, whether it came from EnsuredLoopBack or the LoopBack setter.
    /// </summary>
    public void AssertLoopbackUnassigned()
    {
      if (fLoopBack != null)
      {
        throw new InvalidOperationException(Units.BORepresentationConst.sInvalidCallToInternalConstructor);
      }
    }

    /// <summary>
    /// State machine initialisation happens only for classes that have a state machine.
    /// </summary>
    public void LoopbackValid()
    {
      if (get_UMLClass().StateMachine != null)
      {
        new ObjectStateMachine(this).InitializeObject();
      }
    }

    /// <summary>
    /// Applies each representation part's value to its attribute, located by the attribute's
    /// position in AllStructuralFeatures, passing true as the last argument.
    /// </summary>
    public void SetState(IState state)
    {
      ClassFrontsidePolicy classPolicy = GetClassFrontsidePolicy();
      foreach (object obj in state.EcoState.Representation)
      {
        IStateRepresentationPart part = obj as IStateRepresentationPart;
        int actualIndex = part.Attribute.EcoStructuralFeature.IndexInAllStructuralFeatures;
        classPolicy.GetMemberPolicy(actualIndex).ApplyMemberValue(this,
          part.Value, true);
      }
    }

    public IObjectInstance GetOwner()
    {
      return this;
    }

    public IUndoService UndoService
    {
      get
      {
        return fPolicy.UndoService;
      }
    }
    IUndoService IStateMachineAccess.get_UndoService() { return UndoService; }

    #endregion

    [System.ComponentModel.Browsable(false)]
    public QualifiedPublisher Publishers
    {
      get
      {
        return GetPublishers();
      }
    }

    /// <summary>
    /// All existence and persistence state is kept in the policy's cache, not in the locator.
    /// </summary>
    private ICache GetCache()
    {
      return fPolicy.Cache;
    }

    /// <summary>
    /// For a collection, the full range is loaded, then items are removed from the end and each
    /// removed object is deleted until the list is empty. For a single reference, the target is
    /// captured before the link is cleared, then deleted if it is present and non-empty.
    /// </summary>
    private static void DeleteMemberObjects(IProperty Member)
    {
      if (Member.ContentType == Elrevia.Eco.ObjectRepresentation.ContentType.Collection) 
      {
        IObjectList objectList = Member as IObjectList;
        ((IElementCollection) objectList).EnsureRange(0, objectList.Count-1);
        while (objectList.Count > 0) 
        {
          int index = objectList.Count-1;
          IObject obj = objectList[index];
          objectList.RemoveAt(index);
          obj.Delete();
        }
      } 
      else 
        if (Member.ContentType == Elrevia.Eco.ObjectRepresentation.ContentType.Object) 
      {
        IObject obj = ((IObject) Member).ObjectInstance;
        ((IObjectContainer) Member).Clear();
        if ((obj != null) && (obj.Count > 0)) 
        {
          obj.Delete();
        }
      }
    }

    /// <summary>
    /// Only non-derived association ends are processed. On normal ends, Cascade deletes the related
    /// objects and Allow only clears the link. Prohibit ends need no work, because Delete has
    /// already rejected any non-empty one. Non-normal ends stored in the object are set to null
    /// through their member policy.
    /// </summary>
    private static void ClearAssociationEnds([In] DefaultFrontsideLocator Self)
    {
      for (int I = 0, upper = ((IPropertyCollection)Self).Count-1; I <= upper; I++)
      {
        IStructuralFeature rtInfo = Self.get_UMLClass().EcoClass.AllStructuralFeatures[I];
        if (rtInfo.FeatureType == FeatureType.AssociationEnd)
        {
          IAssociationEnd ae = rtInfo as IAssociationEnd;
          if (!ae.EcoStructuralFeature.IsDerived)
          {
            if (((IAssociationEnd) ae).AssociationEndKind == AssociationEndKind.Normal)
            {
              switch (((IAssociationEnd) ae).EcoAssociationEnd.DeleteAction)
              {
                case DeleteAction.Cascade: 
                  DeleteMemberObjects(((IPropertyCollection)Self)[I]);  
                  break;
                case DeleteAction.Allow: 
                  ((IObjectContainer) Self.Properties[rtInfo.EcoStructuralFeature.IndexInAllStructuralFeatures]).Clear();
                  break;
              }
            }
            else
            {
              if (ae.EcoAssociationEnd.IsStoredInObject) 
              {
                Self.GetClassFrontsidePolicy().GetMemberPolicy(I).ApplyMemberValue(Self, null, false);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// A property that is not a container counts as non-empty, so a Prohibit end of that kind
    /// blocks deletion.
    /// </summary>
    private static bool IsEmptyContainer(IProperty Member)
    {
      if (Member is IObjectContainer) 
      {
        return ((Member as IObjectContainer).Count == 0);
      }
      return false;
    }

    /// <summary>
    /// Lists are fully loaded and each member is checked recursively, stopping at the first reason.
    /// A single reference is checked only when it holds exactly one object. Related objects are
    /// cast to DefaultFrontsideLocator. Returns null when nothing blocks.
    /// </summary>
    private static NonDeletableReason CheckMemberDeletable([In] ref CascadeCheckState state, IProperty Member)
    {
      NonDeletableReason Result = null;
      if (Member is IObjectList) 
      {
        IObjectList objectList = Member as IObjectList;
        ((IElementCollection) objectList).EnsureRange(0, objectList.Count-1);
        for (int I = 0, upper = objectList.Count-1; I <= upper; I++)
        {
          Result = ((DefaultFrontsideLocator)objectList[I]).InternalCanDelete(state.CheckedObjects, state.Cascade);
          if (Result != null) 
          {
            break;
          }
        }
      } 
      else 
        if (((Member is IObject) && ((Member as IObject).Count == 1)))
      {
        Result = ((DefaultFrontsideLocator) ((Member as IObject).ObjectInstance)).InternalCanDelete(state.CheckedObjects, state.Cascade);
      }
      return Result;
    }

    /// <summary>
    /// CheckedObjects is shared through the recursion, and an object already in it yields null, so
    /// cycles end. Example: if A cascades to B and B cascades to A, checking A adds A and recurses
    /// into B, which adds B. B's check of A then returns null at once.
    /// </summary>
    private NonDeletableReason InternalCanDelete(System.Collections.ArrayList CheckedObjects, bool Cascade)
    {
      CascadeCheckState state = new CascadeCheckState();
      
      state.Cascade = Cascade;
      state.CheckedObjects = CheckedObjects;
      NonDeletableReason Result = null;
      if (!state.CheckedObjects.Contains(this)) 
      {
        state.CheckedObjects.Add(this);
        for (int I = 0, upper = Properties.Count-1; I <= upper; I++) 
        {
          IStructuralFeature rtInfo = get_UMLClass().EcoClass.AllStructuralFeatures[I];
          if (rtInfo.FeatureType == FeatureType.AssociationEnd)
          {
            IAssociationEnd ae = rtInfo as IAssociationEnd;
            // Cascade ends are followed only when cascading is on; a non-empty Prohibit end yields
            // a reason naming this object and that end.
            if (!ae.EcoStructuralFeature.IsDerived && (ae.AssociationEndKind == AssociationEndKind.Normal))
            {
              switch (ae.EcoAssociationEnd.DeleteAction)
              {
                case DeleteAction.Cascade: 
                  if (state.Cascade) 
                  {
                    Result = CheckMemberDeletable(ref state, Properties[I]);  
                  }
                  break;
                case DeleteAction.Prohibit: 
                  if (!IsEmptyContainer(Properties[I])) 
                  {
                    Result = new NonDeletableReason(this, ae);
                  }
                  break;
                case DeleteAction.Allow: 
                  break;
              }
            }
            else
            {
              // The else branch also covers derived ends; any InnerLink end is checked recursively
              // whatever the cascade flag.
              if (ae.AssociationEndKind == AssociationEndKind.InnerLink) 
              {
                Result = CheckMemberDeletable(ref state, Properties[I]);  
              }
            }
          }
          // The first reason found ends the scan over properties.
          if (Result != null) break;
        }
      }
      return Result;
    }

    /// <summary>
    /// Calls the class's pre-delete method on the loopback with no arguments, creating the loopback
    /// if needed. Any failure becomes an EcoObjectDeleteException whose inner exception is the real
    /// cause: the reflection wrapper is unwrapped when possible.
    /// </summary>
    private void PreDelete()
    {
      System.Reflection.MethodInfo preDeleteMethod = GetClassFrontsidePolicy().GetPreDeleteMethod();
      if (preDeleteMethod != null)
      {
        object[] parameters = new object[0];
        try
        {
          preDeleteMethod.Invoke(EnsuredLoopBack, parameters);
        }
        catch (Exception E)
        {
          if ((E is System.Reflection.TargetInvocationException) && (E.InnerException != null)) 
            throw new EcoObjectDeleteException(Units.BORepresentationConst.sPreDeleteFailed, E.InnerException);
          throw new EcoObjectDeleteException(Units.BORepresentationConst.sPreDeleteFailed, E);
        }
      }
    }

    /// <summary>
    /// Marks the object deleted, then moves Current to Modified and Modified to Current. The object
    /// is destroyed in the cache unless it ends up Modified. Example: a Current object becomes
    /// Modified and stays cached, while a Modified one becomes Current and is destroyed.
    /// </summary>
    private void EndDelete()
    {
      GetCache().SetExistenceState(this, ExistenceState.Deleted);
      PersistenceState oldPs = GetCache().GetPersistenceState(this);
      if (oldPs == PersistenceState.Current) 
      {
        GetCache().SetPersistenceState(this, PersistenceState.Modified);
      } 
      else if (oldPs == PersistenceState.Modified) 
	    {
        GetCache().SetPersistenceState(this, PersistenceState.Current);
	    }
      if (GetCache().GetPersistenceState(this) != PersistenceState.Modified) 
      {
        GetCache().DestroyObject(this);
      }
    }

    private QualifiedPublisher GetPublishers()
    {
      if (fPublishers == null) 
      {
        fPublishers = new QualifiedPublisher();
      }
      return fPublishers;
    }

    /// <summary>
    /// The owner must be a DefaultFrontsidePolicy; anything else fails the cast.
    /// </summary>
    public DefaultFrontsideLocator(object owner)
    {
      fPolicy = (DefaultFrontsidePolicy) owner;
    }

    /// <summary>
    /// Runs the FrontsidePolicy unit's class constructor before any locator is used.
    /// </summary>
    static DefaultFrontsideLocator()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.FrontsidePolicy).TypeHandle);
    }

    /// <summary>
    /// The owning policy supplies one class policy per UML class.
    /// </summary>
    public ClassFrontsidePolicy GetClassFrontsidePolicy()
    {
      return fPolicy.GetClassPolicy(get_UMLClass());
    }

    /// <summary>
    /// The feature is replaced by this class's own feature at the same index, so the key matches
    /// the one SubscribeToMember stored. Member subscribers are notified first, then
    /// property-changed subscribers.
    /// </summary>
    public void MemberChanged(IStructuralFeature MemberRtInfo)
    {
      MemberRtInfo = get_UMLClass().EcoClass.AllStructuralFeatures[MemberRtInfo.EcoStructuralFeature.IndexInAllStructuralFeatures];
      IProperty property = Properties[MemberRtInfo];
      ElementChangedEventArgs arg = new ElementChangedEventArgs(property);
      Publishers.Send(MemberRtInfo,
        property,
        arg);
      Publishers.Send(DefaultFrontsidePolicy.C_PropertyValueChangeQualifier, this, arg);
    }

    /// <summary>
    /// Applies the same normalisation as MemberChanged; the two must agree for notifications to
    /// reach the subscriber.
    /// </summary>
    public void SubscribeToMember(IStructuralFeature member, ISubscriber subscriber)
    {
      member = get_UMLClass().EcoClass.AllStructuralFeatures[member.EcoStructuralFeature.IndexInAllStructuralFeatures];
      Publishers.AddSubscription(member, subscriber);
    }

    [System.ComponentModel.Browsable(false)]
    public DefaultFrontsidePolicy Policy {
      get {
        return fPolicy;
      }
    }

    /// <summary>
    /// The class policy creates the frontend object on first access; afterwards the stored instance
    /// is returned.
    /// </summary>
    public ILoopBack EnsuredLoopBack {
      get {
        if (fLoopBack == null) {
          fLoopBack = (ILoopBack) GetClassFrontsidePolicy().CreateFrontendObject(this);
        }
        return fLoopBack;
      }
    }

    /// <summary>
    /// Write-only and unchecked; it replaces any existing loopback.
    /// </summary>
    public ILoopBack LoopBack {
      set {
        fLoopBack = value;
      }
    }
  }
}
