namespace Elrevia.Eco.Internal
{
  using System;
  using System.Collections;
  using Elrevia.Eco.UmlRt;

  /// <summary>Orders the subclasses of a class by name, so classes get the same indexes on every run.</summary>
  internal sealed class SubClassComparer : IComparer
  {
    public int Compare(object x, object y)
    {
      return string.CompareOrdinal(((IModelElement)x).Name, ((IModelElement)y).Name);
    }
  }

  /// <summary>Hashes and compares model elements by IsSame, for tables keyed by model element.</summary>
  internal sealed class ModelElementSameHash : IHashCodeProvider, IComparer
  {
    private static readonly ModelElementSameHash Instance = new ModelElementSameHash();

    public static IHashCodeProvider HashCodeProvider { get { return Instance; } }
    public static IComparer Comparer { get { return Instance; } }

    public int GetHashCode(object obj)
    {
      return ((IModelElement)obj).GetIsSameHashCode();
    }

    public int Compare(object x, object y)
    {
      return ((IModelElement)x).IsSame((IModelElement)y) ? 0 : 1;
    }
  }

  /// <summary>The triggers of a state machine's transitions, each once, in the order found.</summary>
  public sealed class TriggerCollection : ITriggerCollection
  {
    private readonly ArrayList fTriggers = new ArrayList();

    public void Add(ITrigger Trigger) { fTriggers.Add(Trigger); }
    public bool Contains(ITrigger Trigger) { return fTriggers.Contains(Trigger); }
    public ITrigger this[int index] { get { return (ITrigger)fTriggers[index]; } }
    public int Count { get { return fTriggers.Count; } }
    public bool IsSynchronized { get { return false; } }
    public object SyncRoot { get { return fTriggers.SyncRoot; } }
    public void CopyTo(Array array, int index) { fTriggers.CopyTo(array, index); }
    public IEnumerator GetEnumerator() { return fTriggers.GetEnumerator(); }
  }
}

namespace Elrevia.Eco.Internal
{
  using Elrevia.Eco.UmlRt;

  /// <summary>A parameter of a model method, read from the method's code: its direction and type.</summary>
  public sealed class ParameterImpl : TSimpleModelElementImpl, IParameter
  {
    private ParameterDirectionKind fKind;
    private IClassifier fType;

    public ParameterImpl(string Name) : base(Name)
    {
    }

    public ParameterDirectionKind Kind
    {
      get { return fKind; }
      set { fKind = value; }
    }

    /// <summary>The parameter's type; null where the code's type is not one of the model.</summary>
    public IClassifier Type_
    {
      get { return fType; }
      set { fType = value; }
    }

    IClassifier IParameter.Type { get { return fType; } }
  }
}

namespace Elrevia.Eco.Internal
{
  using Elrevia.Eco.UmlRt;

  /// <summary>The type of nil: a class without members that conforms to every type.</summary>
  public sealed class NullTypeImpl : UmlClassImpl
  {
    public NullTypeImpl(EcoTypeSystemImpl SystemTypeInfo) : base("NullType", SystemTypeInfo)
    {
      // Its EcoClassifier answers type checks (nil in "if ... else nil endif") through IsA below.
      Ecoify(-1);
    }

    public override bool IsA(IClassifier Classifier)
    {
      return true;
    }
  }
}
