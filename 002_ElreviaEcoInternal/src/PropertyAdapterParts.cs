namespace Elrevia.Eco.Internal
{
    using Elrevia.Eco.UmlRt;

    partial class TBoldMemberPropertyAdapter
    {
        /// <summary>The object whose member this adapter stands for.</summary>
        protected DefaultFrontsideLocator fBoldObjectLocator;
        /// <summary>The member of the model this adapter stands for.</summary>
        protected IStructuralFeature fRtInfo;

        partial class MemberPropertyAdapterClass
        {
            public static MemberPropertyAdapterClass MemberClassInstance;
        }
    }

    partial class TBoldAttributePropertyAdapter
    {
        /// <summary>The attribute's simple type.</summary>
        public IClassifier get_UMLDataType() => fRtInfo.Type_;

        partial class AttributePropertyAdapterClass
        {
            public static AttributePropertyAdapterClass AttributeClassInstance;
        }
    }

    partial class TBoldObjectReferencePropertyAdapter
    {
        /// <summary>The class at the referenced end.</summary>
        public IClass get_UMLClass() => (IClass)fRtInfo.Type_;

        partial class ObjectReferencePropertyAdapterClass
        {
            public static ObjectReferencePropertyAdapterClass ObjectReferenceClassInstance;
        }
    }

    partial class TBoldObjectListPropertyAdapter
    {
        /// <summary>The list's type: a collection of the class at the multi-valued end.</summary>
        public ICollectionType get_UMLCollectionType() => fRtInfo.Type_.CollectionType;
    }
}
