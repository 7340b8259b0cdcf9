namespace Elrevia.Eco.Internal
{
  using System;
  using System.Collections;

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
