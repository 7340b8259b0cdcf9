/*
 * Structs that bundle OCL evaluation state: a member with its loop object and previous object
 * list, or a single operation or condition.
 */
namespace Elrevia.Eco.Internal {
  using System.Runtime.InteropServices;
  using Elrevia.Eco.ObjectRepresentation;

  [StructLayout(LayoutKind.Auto)]
  internal struct OclLoopState {
    public TBoldOclMember OclMember;
    public IObjectList OldObjectList;
    public IObject LoopObject;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct OclOperationHolder {
    public TBoldOclOperation OclOperation;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct OclConditionHolder {
    public TBoldOclCondition OclCondition;
  }
}
