/*
 * Creates an object through the public constructor that fits the runtime types of the given
 * arguments.
 */
namespace Elrevia.Eco.Framework.DefaultImpl
{
  using System;
  using System.Reflection;

  internal sealed class Constructor
  {
    public static object CreateFromType(Type type, object[] args)
    {
      Type[] argTypes = new Type[args.Length];
      // Arguments must be non-null, since each one is asked for its type.
      for (int i=0; i<args.Length; i++)
        argTypes[i] = args[i].GetType();
      ConstructorInfo info = 
        type.GetConstructor(argTypes);
      if (info == null)
        throw new InvalidOperationException();
      return info.Invoke(args);
    }
  }
}
