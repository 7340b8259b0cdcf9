namespace Elrevia.Eco.Internal
{
  using System;
  using System.Collections;
  using Elrevia.Eco.UmlRt;

  /// <summary>
  /// The tagged values a model element carries. A tag the element does not set is looked up in
  /// the defaults of its UML metaclass.
  /// </summary>
  public sealed class DefaultedTaggedValueImpl : ITaggedValueCollection
  {
    private sealed class TaggedValue : ITaggedValue
    {
      private readonly string fTag;
      internal string fValue;

      public TaggedValue(string tag, string value)
      {
        fTag = tag;
        fValue = value;
      }

      public string Tag { get { return fTag; } }
      public string Value { get { return fValue; } }
    }

    private readonly DefaultedTaggedValueImpl fDefaults;
    private readonly ArrayList fValues = new ArrayList();

    public DefaultedTaggedValueImpl(DefaultedTaggedValueImpl defaults)
    {
      fDefaults = defaults;
    }

    /// <summary>Sets the element's own value for the tag, replacing any value it had.</summary>
    public void SetValue(string tag, string value)
    {
      TaggedValue own = FindOwn(tag);
      if (own != null)
        own.fValue = value;
      else
        fValues.Add(new TaggedValue(tag, value));
    }

    private TaggedValue FindOwn(string tag)
    {
      foreach (TaggedValue taggedValue in fValues)
        if (string.Compare(taggedValue.Tag, tag, StringComparison.OrdinalIgnoreCase) == 0)
          return taggedValue;
      return null;
    }

    public ITaggedValue GetItemByTag(string tag)
    {
      ITaggedValue result = FindOwn(tag);
      if (result == null && fDefaults != null)
        result = fDefaults.GetItemByTag(tag);
      return result;
    }

    public ITaggedValue this[int index] { get { return (ITaggedValue)fValues[index]; } }
    public int Count { get { return fValues.Count; } }
    public bool IsSynchronized { get { return false; } }
    public object SyncRoot { get { return fValues.SyncRoot; } }
    public void CopyTo(Array array, int index) { fValues.CopyTo(array, index); }
    public IEnumerator GetEnumerator() { return fValues.GetEnumerator(); }
  }

  /// <summary>
  /// The default tagged values of each UML metaclass ("Class", "Attribute", ...), shared by all
  /// elements of that metaclass.
  /// </summary>
  public sealed class DefaultTaggedValues
  {
    private static readonly Hashtable fDefaults = new Hashtable(StringComparer.OrdinalIgnoreCase);

    public static DefaultedTaggedValueImpl GetDefaultForUmlClassName(string umlClassName)
    {
      lock (fDefaults)
      {
        DefaultedTaggedValueImpl result = (DefaultedTaggedValueImpl)fDefaults[umlClassName];
        if (result == null)
        {
          result = new DefaultedTaggedValueImpl(null);
          fDefaults[umlClassName] = result;
        }
        return result;
      }
    }
  }
}
