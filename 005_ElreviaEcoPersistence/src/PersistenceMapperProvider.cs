using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

using Elrevia.Eco.Globalization;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Persistence
{
  /// <summary>
  /// Serves the persistence mapper of a server to ecospaces in other processes by .NET remoting.
  /// A subclass names the mapper and the ecospace type whose type system the mapper works with,
  /// and is registered with remoting as a well-known service.
  /// </summary>
  public class PersistenceMapperProvider : Component, IRemotePersistenceMapperProvider
  {
    private static readonly Hashtable m_Instances = new Hashtable();
    private Type m_EcoSpaceType;
    private PersistenceMapper m_PersistenceMapper;
    private bool m_InUse;

    /// <summary>
    /// The instance made first of each subclass is the one GetInstance hands out.
    /// </summary>
    public PersistenceMapperProvider()
    {
      lock (m_Instances)
      {
        if (!m_Instances.ContainsKey(GetType()))
        {
          m_Instances[GetType()] = this;
        }
      }
    }

    public static PersistenceMapperProvider GetInstance(Type providerType)
    {
      if (providerType == null || !typeof(PersistenceMapperProvider).IsAssignableFrom(providerType))
      {
        throw new ArgumentException(PersistenceStringRes.sMapperTypeNotInHierarchy);
      }
      lock (m_Instances)
      {
        if (!m_Instances.ContainsKey(providerType))
        {
          Activator.CreateInstance(providerType);
        }
        return (PersistenceMapperProvider)m_Instances[providerType];
      }
    }

    /// <summary>
    /// Served for as long as the server runs, as a well-known singleton must be.
    /// </summary>
    public override object InitializeLifetimeService()
    {
      return null;
    }

    [DefaultValue(null)]
    [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyEcoSpaceType")]
    [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryRemoting")]
    public Type EcoSpaceType
    {
      get { return m_EcoSpaceType; }
      set
      {
        EnsureNotInUse();
        m_EcoSpaceType = value;
      }
    }

    [DefaultValue(null)]
    [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyPersistenceMapper")]
    [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryRemoting")]
    public PersistenceMapper PersistenceMapper
    {
      get { return m_PersistenceMapper; }
      set
      {
        EnsureNotInUse();
        m_PersistenceMapper = value;
      }
    }

    private void EnsureNotInUse()
    {
      if (m_InUse)
      {
        throw new InvalidOperationException(PersistenceStringRes.sPMapperInUse);
      }
    }

    /// <summary>
    /// The type system of EcoSpaceType, from its static GetTypeSystemService method.
    /// </summary>
    private ITypeSystemService TypeSystemService
    {
      get
      {
        if (m_EcoSpaceType == null)
        {
          throw new InvalidOperationException(PersistenceStringRes.sEcoSpaceTypeNotSet);
        }
        MethodInfo method = m_EcoSpaceType.GetMethod("GetTypeSystemService", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
        if (method == null)
        {
          throw new InvalidOperationException(PersistenceStringRes.sGetTypeSystemServiceMissing(m_EcoSpaceType.Name));
        }
        ITypeSystemService result = method.Invoke(null, null) as ITypeSystemService;
        if (result == null)
        {
          throw new InvalidOperationException(PersistenceStringRes.sNotATypeSystemProvider(m_EcoSpaceType.Name));
        }
        return result;
      }
    }

    /// <summary>
    /// A caller whose model differs from the server's is refused.
    /// </summary>
    public IPersistenceMapper GetPersistenceMapper(int typeSystemHash)
    {
      lock (this)
      {
        ITypeSystemService typeSystemService = TypeSystemService;
        if (TypeSystemHash(typeSystemService.TypeSystem) != typeSystemHash)
        {
          throw new InvalidOperationException(PersistenceStringRes.sProviderUsedWithOtherTypeSystem);
        }
        if (m_PersistenceMapper == null)
        {
          throw new InvalidOperationException(PersistenceStringRes.sPersistenceMapperNotSet);
        }
        m_InUse = true;
        return m_PersistenceMapper.GetPersistenceMapper(typeSystemService);
      }
    }

    /// <summary>
    /// The same in every process for the same model: made from the names of the classes and
    /// their members, in order.
    /// </summary>
    public static int TypeSystemHash(IEcoTypeSystem typeSystem)
    {
      uint hash = 2166136261;
      foreach (IClass c in typeSystem.AllClasses)
      {
        hash = Mix(hash, c.Name);
        foreach (IStructuralFeature feature in c.EcoClass.AllStructuralFeatures)
        {
          hash = Mix(hash, feature.Name);
        }
      }
      return unchecked((int)hash);
    }

    private static uint Mix(uint hash, string name)
    {
      foreach (char ch in name + "\0")
      {
        hash = unchecked((hash ^ ch) * 16777619);
      }
      return hash;
    }
  }
}
