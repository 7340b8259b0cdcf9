/*
 * Models one node of a dependency graph between named groups and records every edge on both ends.
 * A group lists the groups it depends on as subgroups, and each of those lists it back as a
 * supergroup. Merge folds another group into this one by moving that group's edges here, joining
 * the names and setting the cycle flag. Generation is the length of the longest dependency chain
 * below a group; it is worked out on first read and then cached. AddDependency and Merge do not
 * reset the cache, so the graph should be complete before any Generation is read.
 */
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Internal;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
    public partial class StaticDependencyEquivalenceGroup
    {
        private bool fCalculatingGeneration;
        /// <summary>
        /// -1 marks the generation as not yet computed, and the constructor starts every group
        /// there.
        /// </summary>
        private int fGeneration;
        private ArrayList fSubGroups;
        private ArrayList fSuperGroups;
        private string fGroupName;
        internal bool fContainsCycles;

        public StaticDependencyEquivalenceGroup(string GroupName)
        { fSubGroups = new ArrayList(); fSuperGroups = new ArrayList(); fGeneration = -1; fGroupName = GroupName; }

        /// <summary>
        /// Records the edge on both groups so a later Merge can find it from either side. There is
        /// no duplicate check, so adding the same subgroup twice lists it twice.
        /// </summary>
        public void AddDependency(StaticDependencyEquivalenceGroup SubGroup)
        {
            fSubGroups.Add(SubGroup);
            SubGroup.fSuperGroups.Add(this);
        }

        public void Merge(StaticDependencyEquivalenceGroup Group)
        {
            StaticDependencyEquivalenceGroup sdeg;
            // Names accumulate: merging group B into group A gives the name "A, B".
            fGroupName = fGroupName + ", " + Group.GroupName;
            // Each subgroup of the absorbed group stops naming it as a supergroup and depends on
            // this group instead. The next loop does the mirror step for the absorbed group's
            // supergroups.
            foreach (object element in Group.fSubGroups)
            {
                sdeg = element as StaticDependencyEquivalenceGroup;
                sdeg.fSuperGroups.Remove(Group);
                AddDependency(sdeg);
            }
            foreach (object element in Group.fSuperGroups)
            {
                sdeg = element as StaticDependencyEquivalenceGroup;
                sdeg.fSubGroups.Remove(Group);
                sdeg.AddDependency(this);
            }
            // The merged group is flagged as containing cycles on every merge, without any check
            // of its edges.
            fContainsCycles = true;
        }

        private int GetGeneration()
        {
            StaticDependencyEquivalenceGroup sdeg;
            int i;
            // If A depends on B, B depends on C and C depends on nothing, then C gets 0, B gets 1
            // and A gets 2. A group with several subgroups takes one more than the highest of
            // them.
            if (fGeneration == -1)
            {
                fCalculatingGeneration = true;
                // Setting 0 before visiting the subgroups means a dependency chain that loops back
                // here reads 0 instead of recursing without end.
                fGeneration = 0;
                for (i = 0; i < fSubGroups.Count; i++)
                {
                    sdeg = (StaticDependencyEquivalenceGroup)fSubGroups[i];
                    if ((sdeg.Generation + 1) > fGeneration)
                    {
                        fGeneration = sdeg.Generation + 1;
                    }
                }
                fCalculatingGeneration = false;
            }
            int result = fGeneration;
            return result;
        }

        //  READ Accessors and properties ......                                          
        [Browsable(false)]
        public int Generation
        {
            get
            {
                int result = GetGeneration();
                return result;
            }
        }

        [Browsable(false)]
        public bool ContainsCycles
        {
            get
            {
                bool result = fContainsCycles;
                return result;
            }
        }

        [Browsable(false)]
        public string GroupName
        {
            get
            {
                string result = fGroupName;
                return result;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(EquivalenceGroupFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(EquivalenceGroupFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(EquivalenceGroupFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(EquivalenceGroupFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(EquivalenceGroupFactory Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(EquivalenceGroupFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(EquivalenceGroupFactory Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    /// <summary>The class reference of StaticDependencyEquivalenceGroup.</summary>
    public class EquivalenceGroupFactory : Elrevia.Delphi.DelphiClassRef
    {
        public EquivalenceGroupFactory() : base(typeof(StaticDependencyEquivalenceGroup)) { }
    }
}
