/*
 * Builds a type system service from a core assembly class, passing it the given type, and exposes
 * it.
 */
namespace Elrevia.Eco.Framework.DefaultImpl
{
  using Elrevia.Eco.Services;
  using System;

  public class TypeSystemServiceImpl
  {
    private readonly ITypeSystemService m_TypeSystemService;

    public TypeSystemServiceImpl(Type ecoSpaceType)
    {
      // The argument's runtime type is a subclass of Type, so the lookup must accept a base-type
      // parameter.
      m_TypeSystemService = (ITypeSystemService) 
        Constructor.CreateFromType(
          Elrevia.Eco.Internal.DefaultImpl.CoreGate.CoreAssembly.GetType("Elrevia.Eco.TypeSystemServiceImpl"),
          new object[] { ecoSpaceType }
        );
    }

    public ITypeSystemService TypeSystemService
    {
      get
      {
        return m_TypeSystemService;
      }
    }
  }
}
