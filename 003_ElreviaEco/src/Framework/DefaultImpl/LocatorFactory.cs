/*
 * Wraps an object created from the core assembly by type name and parameterless constructor.
 * LocatorOwner is stored on it and Factory is read back from it; unlike the other wrappers here,
 * it has no activation hooks.
 */
namespace Elrevia.Eco.Framework.DefaultImpl
{
  using Elrevia.Eco.Internal.CoreGate;

  public class LocatorFactory
  {
    private IDefaultLocatorFactory locatorFactoryImpl = (IDefaultLocatorFactory)
                System.Activator.CreateInstance(
                  Elrevia.Eco.Internal.DefaultImpl.CoreGate.CoreAssembly.GetType("Elrevia.Eco.Internal.DefaultLocatorFactoryImpl"));

    public LocatorFactory()
    {
    }

    public object LocatorOwner
    {
      get
      {
        return locatorFactoryImpl.LocatorOwner;
      }
      set
      {
        locatorFactoryImpl.LocatorOwner = value;
      }
    }

    public Elrevia.Eco.Internal.CoreGate.AbstractDefaultCacheLocatorFactory Factory
    {
      get
      {
        return locatorFactoryImpl.Factory;
      }
    }
  }
}
