/*
 * Walks an IElementCollection by position, reading Count and the indexer afresh at every step, so
 * it follows the collection as it is at each call.
 */
namespace Elrevia.Eco.Internal
{
  using System;
  using System.Collections;
  using Elrevia.Eco.ObjectRepresentation;

  /// <summary>Walks the elements of an element collection by index.</summary>
  public sealed class ElementCollectionEnumerator : IEnumerator
  {
    private readonly IElementCollection fCollection;
    private int fIndex = -1;

    public ElementCollectionEnumerator(IElementCollection Collection)
    {
      fCollection = Collection;
    }

    public bool MoveNext()
    {
      fIndex++;
      return fIndex < fCollection.Count;
    }

    public void Reset()
    {
      fIndex = -1;
    }

    public object Current
    {
      get
      {
        // Current throws before the first MoveNext and after MoveNext has returned false.
        if (fIndex < 0 || fIndex >= fCollection.Count)
          throw new InvalidOperationException();
        return fCollection[fIndex];
      }
    }
  }
}
