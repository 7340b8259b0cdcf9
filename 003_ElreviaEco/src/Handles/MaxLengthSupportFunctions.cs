/*
 * Works out maximum string lengths from the model and pushes them into object trees. GetMaxLength
 * resolves an expression through the handle's OCL service and uses the length of the attribute it
 * reaches. UpdateMaxLengths walks a tree by alternating between its two overloads, offering each
 * object to a provider registered for its exact type and descending through any enumerable public
 * Controls property; providers are found once, by scanning loaded assemblies.
 */
namespace Elrevia.Eco.Handles
{
  using System;
  using System.Collections;
  using System.Reflection;
  using Elrevia.Eco.Services;
  using Elrevia.Eco.ObjectRepresentation;
  using Elrevia.Eco.UmlRt;


  /// <summary>
  /// Wrapper class for misc functions related to maxlength support in Handles.
  /// </summary>
  public sealed class MaxLengthSupportFunctions
  {
    private MaxLengthSupportFunctions() { }

    /// <summary>
    /// Example: an attribute with length 40 yields 40; a length of 0 or less, or a feature that is
    /// not an attribute, yields def.
    /// </summary>
    public static int GetMaxLength(string expression, ElementHandle handle, int def)
    {
      if (handle == null)
          throw new ArgumentNullException("handle");

      IOclService oclServ = handle.GetEcoService(typeof(Elrevia.Eco.Services.IOclService)) as IOclService;
      IClassifier umlType = handle.StaticUmlType;
      // For a collection-typed handle, the expression is resolved against the element type.
      ICollectionType coll = umlType as ICollectionType;
      if (coll != null)
        umlType = coll.ElementType;

      OclVariableCollection oclVarColl = (handle.Variables==null) ? 
                                            null : 
                                            handle.Variables.OclVariableCollection;

      IStructuralFeature feature = oclServ.ExpressionModelInfo(expression, umlType, false, oclVarColl);
      if (feature is IAttribute)
      {
        int len = (feature as IAttribute).EcoAttribute.Length;
        if (len > 0)
          return len;
      }

      return def;
    }

    /// <summary>
    /// Returns def without any lookup when prop is null or event-derived.
    /// </summary>
    public static int GetMaxLength(RenderedTuplePropertyDescriptor prop, ElementHandle handle, int def)
    {
      if (prop != null && !prop.IsEventDerived)
        return GetMaxLength(prop.Expression, handle, def);
      return def;
    }

    private static Hashtable MaxLengthHashtable;

    private static void CreateMaxLengthHashtable()
    {
      MaxLengthHashtable = new Hashtable();

      // Create instances of all providers
      foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
      {
        // Only assemblies already loaded when the table is first built are scanned; assemblies
        // loaded later are never seen, since the table is not rebuilt.
        if (asm.GetCustomAttributes(typeof(MaxLengthSupportLibraryAttribute), true).Length > 0)
        {
          foreach (Type t in asm.GetTypes())
          {
            object[] providers = t.GetCustomAttributes(typeof(MaxLengthSupportProviderAttribute), false);
            if (providers.Length > 0)
            {
              ConstructorInfo info = t.GetConstructor(new Type[] {});
              IMaxLengthSupportProvider provider = (IMaxLengthSupportProvider)info.Invoke(new object[] {});
              // One provider instance serves every type listed on its attributes; if two providers
              // name the same type, the one found last wins.
              foreach (MaxLengthSupportProviderAttribute att in providers)
              {
                MaxLengthHashtable[att.type] = provider;
              }
            }
          }
        }
      }
    }

    public static void UpdateMaxLengths(System.Collections.IEnumerable objects)
    {
      if (objects == null)
        return;

      if (MaxLengthHashtable == null)
        CreateMaxLengthHashtable();

      // Run through all instances
      foreach (object o in objects)
      {
        if (MaxLengthHashtable.Contains(o.GetType()))
        {
          IMaxLengthSupportProvider provider = (IMaxLengthSupportProvider)MaxLengthHashtable[o.GetType()];
          provider.SetMaxLength(o);
        }
        UpdateMaxLengths(o);
      }
    }

    public static void UpdateMaxLengths(object obj)
    {
      if (obj == null)
        throw new ArgumentNullException("obj");

      PropertyInfo info = obj.GetType().GetProperty("Controls");
      if (info != null)
      {
        // Reflect and find Controls collection.
        System.Collections.IEnumerable controls =
          info.GetValue(obj, new object[]{}) as System.Collections.IEnumerable;

        if (controls != null)
          UpdateMaxLengths(controls);
        }
    }
  }
}
