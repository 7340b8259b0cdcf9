/*
 * Checks identifier-style names: the first character must be a letter or underscore and the rest
 * letters, digits or underscores, so "_a1" passes while "1a" and the empty string fail.
 * AssertNameIsValid turns a failure into an InvalidOperationException; name must not be null.
 */
namespace Elrevia.Eco.Handles
{
  using System;
  using Elrevia.Eco.Handles;

  internal sealed class NameValidator
  {
    private NameValidator() { }

    internal static bool CheckNameIsValid(string name)
    {
            System.CharEnumerator enumer = name.GetEnumerator();
            if ((enumer.MoveNext()) && 
                (Char.IsLetter(enumer.Current) || (enumer.Current == '_'))) {
                while (enumer.MoveNext()) {
                    if (!Char.IsLetterOrDigit(enumer.Current) && (enumer.Current != '_'))
                        return false;
                }
                return true;
            } else
                return false;
    }

    internal static void AssertNameIsValid(string name)
    {
      if (!CheckNameIsValid(name))
        throw new InvalidOperationException(HandlesStringRes.sInvalidName(name));
    }
  }
}
