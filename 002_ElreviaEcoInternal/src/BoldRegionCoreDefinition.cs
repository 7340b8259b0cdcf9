/*
 * Models named regions over a class model. Each core definition owns one concrete definition per
 * root class and a list of the subregion references that point at it. Building a core definition
 * registers it with its owner. Building a subregion reference wires it into its parent region, the
 * target core's UsedBy list and the matching concrete definitions. ExpandDefinitions then walks
 * every class in the type system and gives each class whose direct superclass has a concrete
 * definition its own one, copied from the superclass's.
 */
using System.Collections;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
    public class TBoldRegionCoreDefinition
    {
        private string fName;

        private TBoldRegionDefinitions fOwner;

        private TBoldSubregionReferenceList fUsedBy;

        private TBoldConcreteRegionDefinitionList fConcreteDefinitions;

        [System.ComponentModel.Browsable(false)]
        public string Name
        {
            get
            {
                return fName;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TBoldRegionDefinitions Owner
        {
            get
            {
                return fOwner;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TBoldConcreteRegionDefinitionList ConcreteDefinitions
        {
            get
            {
                return fConcreteDefinitions;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TBoldSubregionReferenceList UsedBy
        {
            get
            {
                return fUsedBy;
            }
        }

        /// <summary>
        /// Takes the type system from the first concrete definition's root class, so nothing
        /// happens when the list is empty. For each class it looks up a concrete definition rooted
        /// at that class's direct superclass. A hit ensures a definition for the class and copies
        /// the parent's settings into it, whether or not it already existed. Example: with a
        /// definition for Animal and classes Animal and Dog, Dog's superclass Animal matches, so
        /// Dog gets a definition copied from Animal's.
        /// </summary>
        internal void ExpandDefinitions()
        {
            TBoldConcreteRegionDefinition parentConcreteDefinition;
            int i;
            int step;
            TBoldConcreteRegionDefinition expandedDefinition;
            // Receives whether the ensured definition already existed; the value is not read
            // afterwards.
            bool Exists = false;
            if (fConcreteDefinitions.Count > 0)
            {
                IEcoTypeSystem ts = fConcreteDefinitions[0].RootClass.EcoClass.TypeSystem;
                // The bound Count - 1 + 1 equals Count, so i runs from 0 to Count-1 and the loop
                // is skipped when there are no classes.
                for (i = 0, step = ts.AllClasses.Count - 1 + 1; i != step; i++)
                {
                    parentConcreteDefinition = ConcreteDefinitions.FindByRootClass(ts.AllClasses[i].EcoClass.SuperClass);
                    if (parentConcreteDefinition != null)
                    {
                        expandedDefinition = EnsuredConcreteDefinition(ts.AllClasses[i], ref Exists);
                        expandedDefinition.CopyFromDefinition(parentConcreteDefinition);
                    }
                }
            }
        }

        /// <summary>
        /// Registers itself with the owner only after its lists are created and its name is set, so
        /// the owner receives a fully initialised object.
        /// </summary>
        public TBoldRegionCoreDefinition(TBoldRegionDefinitions Owner, string Name)
        {
            fUsedBy = new TBoldSubregionReferenceList();
            fConcreteDefinitions = new TBoldConcreteRegionDefinitionList();
            fOwner = Owner;
            fName = Name;
            fOwner.AddCoreDefinition(this);
        }

        /// <summary>
        /// Returns the existing concrete definition whose root class IsSame as Root and sets
        /// Existed to true. Otherwise it sets Existed to false and constructs a new definition for
        /// this core and Root.
        /// </summary>
        public TBoldConcreteRegionDefinition EnsuredConcreteDefinition(IClass Root, ref bool Existed)
        {
            TBoldConcreteRegionDefinition result = ConcreteDefinitions.FindByRootClass(Root);
            Existed = result != null;
            if (!Existed)
                result = new TBoldConcreteRegionDefinition(this, Root);
            return result;
        }
    }

    /// <summary>
    /// The indexer casts each element to TBoldSubregionReference, so reading an element of another
    /// type throws InvalidCastException. Elements are added through the untyped ArrayList methods.
    /// </summary>
    public class TBoldSubregionReferenceList : ArrayList
    {
        private TBoldSubregionReference GetItem(int i)
        {
            return (TBoldSubregionReference)base[i];
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TBoldSubregionReference this[int i]
        {
            get
            {
                return GetItem(i);
            }
        }
    }

    public class TBoldSubregionReference
    {
        private IAssociationEnd fSubregionRootNavigation;

        private TBoldRegionCoreDefinition fSubregionCoreDefinition;

        private TBoldConcreteRegionDefinition fParentRegion;

        private bool fIsDependent;

        [System.ComponentModel.Browsable(false)]
        public TBoldConcreteRegionDefinition ParentRegion
        {
            get
            {
                return fParentRegion;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public IAssociationEnd SubregionRootNavigation
        {
            get
            {
                return fSubregionRootNavigation;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TBoldRegionCoreDefinition SubregionCoreDefinition
        {
            get
            {
                return fSubregionCoreDefinition;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsDependent
        {
            get
            {
                return fIsDependent;
            }
        }

        /// <summary>
        /// The new reference is discarded because its constructor already adds it to NewOwner's
        /// Subregions, the shared subregion core's UsedBy and the matching ParentRegions lists.
        /// </summary>
        internal void Clone(TBoldConcreteRegionDefinition NewOwner)
        {
            new TBoldSubregionReference(NewOwner, SubregionCoreDefinition, SubregionRootNavigation, IsDependent);
        }

        public TBoldSubregionReference(TBoldConcreteRegionDefinition ParentRegion, TBoldRegionCoreDefinition SubregionCoreDefinition, IAssociationEnd Navigation, bool IsDependent)
        {
            int i;
            int step;
            fIsDependent = IsDependent;
            fSubregionRootNavigation = Navigation;
            fParentRegion = ParentRegion;
            fSubregionCoreDefinition = SubregionCoreDefinition;
            // All registration happens here, so every constructed reference is reachable from its
            // parent region and its subregion core without the caller adding it.
            ParentRegion.Subregions.Add(this);
            SubregionCoreDefinition.UsedBy.Add(this);
            // Add this a references into all subregion definitions for subclasses that
            // are in range.
            for (i = 0, step = SubregionCoreDefinition.ConcreteDefinitions.Count - 1 + 1; i != step; i++)
            {
                // Only concrete definitions present in the subregion core at construction time are
                // checked. One is linked when its root class IsA the class at the navigation's
                // opposite end.
                if (SubregionCoreDefinition.ConcreteDefinitions[i].RootClass.EcoClassifier.IsA(Navigation.OppositeEnd.EcoAssociationEnd.Class_))
                    SubregionCoreDefinition.ConcreteDefinitions[i].ParentRegions.Add(this);
            }
        }
    }

    public class TBoldConcreteRegionDefinitionList : ArrayList
    {
        private TBoldConcreteRegionDefinition GetItem(int i)
        {
            return (TBoldConcreteRegionDefinition)base[i];
        }

        /// <summary>
        /// Scans linearly using IsSame and returns the first match, or null when nothing matches or
        /// the list is empty.
        /// </summary>
        public TBoldConcreteRegionDefinition FindByRootClass(IClass RootClass)
        {
            int i;
            int step;
            TBoldConcreteRegionDefinition result = null;
            for (i = 0, step = Count - 1 + 1; i != step; i++)
            {
                if (this[i].RootClass.IsSame(RootClass))
                {
                    result = this[i];
                    break;
                }
            }

            return result;
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TBoldConcreteRegionDefinition this[int i]
        {
            get
            {
                return GetItem(i);
            }
        }
    }
}
