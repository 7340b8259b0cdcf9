/*
 * Answers whether an association end reached through an inner link is backed by a persistent main
 * end. The static constructor first runs the constructors of the support and light-weight-node
 * classes.
 */
using Elrevia.Eco;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;
using System.Runtime.CompilerServices;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class BoldOclLightWeightNodeMaker
    {
        static BoldOclLightWeightNodeMaker()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclLightWeightNodes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclConst).TypeHandle);
            InitNodeMaker();
        }

        /// <summary>
        /// Returns true only for an association end of kind InnerLink whose main association end is
        /// marked Persistent; attributes and other end kinds give false. A member that reports
        /// AssociationEnd but does not implement IAssociationEnd throws InvalidCastException at the
        /// cast.
        /// </summary>
        internal static bool MainRolePersistent(IStructuralFeature Member)
        {
            bool result;
            result = false;
            if (((IFeature)Member).FeatureType == FeatureType.AssociationEnd)
            {
                IAssociationEnd AssociationEnd;
                AssociationEnd = (IAssociationEnd)Member;
                if (AssociationEnd.AssociationEndKind == AssociationEndKind.InnerLink)
                    result = ((IEcoStructuralFeature)AssociationEnd.EcoAssociationEnd.MainAssociationEnd.EcoAssociationEnd).Persistent;
            }
            return result;
        }

        public static void InitNodeMaker() {}

        private class NodeMakerTypes
        {
            private TBoldOLWNodeMaker TBoldOLWNodeMaker;
        }
    }
}
