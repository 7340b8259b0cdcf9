/*
 * Two struct wrappers that each carry one element collection and differ only in name, not in
 * shape.
 */
namespace Elrevia.Eco.Internal {
  using System.Runtime.InteropServices;
  using Elrevia.Eco.ObjectRepresentation;

  [StructLayout(LayoutKind.Auto)]
  internal struct ElementListHolder {
    public IElementCollection List;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ElementListSnapshot {
    public IElementCollection List;
  }
}
