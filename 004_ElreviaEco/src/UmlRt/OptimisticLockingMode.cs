/*
 * Optimistic locking modes; Off has value zero, so it is the default.
 */
namespace Elrevia.Eco.UmlRt
{
public enum OptimisticLockingMode
{
    Off,
    ModifiedMembers,
    AllMembers,
    TimeStamp
}

}
