/*
 * Builds association-end member values from lists of object ids read for a link, and checks a
 * stored member value against such lists, for direct single, direct multi and indirect single
 * links. StuffValuesFromLists stores the value into ObjectContents at the member index.
 * CompareValuesToLists translates the stored ids through an IdTranslationList before comparing
 * them with the lists. Each constructor sets four index fields naming the object mapper and member
 * that hold the closest end and the remote end. The single-link base supplies FirstIdInList and
 * reports single links as unordered.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Eco.DataRepresentation;
    using Elrevia.Eco.Persistence;
    using Elrevia.Eco.Persistence.Connection;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco.Internal.Units;
	using Elrevia.Eco.Ocl.ParserCore;
    
    [TUnitName("Elrevia.Eco.Internal.BoldPMappersLinkDefault")]
    public class TBoldDirectSingleLinkDefaultMapper : TBoldSingleLinkDefaultMapper
    {
        /// <summary>
        /// Only the closest-end list is used: its first id, or null for an empty list, becomes the
        /// end's id, and any further ids are dropped.
        /// </summary>
        protected override void StuffValuesFromLists(ObjectContents ObjContents, int MemberIndex, ObjectIdList ListOfClosestEnd, ObjectIdList ListOfRemoteEnd)
        {
            ObjContents.SetMember(MemberIndex, new SingleAssociationEnd(FirstIdInList(ListOfClosestEnd), -1));
        }

        /// <summary>
        /// A null stored id matches only an empty list, and a non-null id X matches only a
        /// one-element list equal to X's translation. For example, stored X translating to X'
        /// against [X'] gives true, while any two-element list gives false.
        /// </summary>
        protected override bool CompareValuesToLists(ObjectId OwningId, AssociationEnd MemberInterface, ObjectIdList ListOfClosestEnd, ObjectIdList ListOfRemoteEnd, IdTranslationList TranslationList)
        {
            ObjectId Id;
            bool result;
            result = true;
            Id = ((SingleAssociationEnd)MemberInterface).Id;
            if (Id != null)
            {
                if ((ListOfClosestEnd.Count != 1) || !ListOfClosestEnd[0].Equals(TranslationList.TranslateToNewId(Id)))
                {
                    result = false;
                }
            }
            else if (ListOfClosestEnd.Count != 0)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The closest end is the object mapper of associationEnd.EcoAssociationEnd.Class_, reached
        /// through the opposite end's index among all structural features. A direct link has no
        /// separate remote end, so the remote mapper index repeats the closest one and the inner
        /// link member index is -1.
        /// </summary>
        public TBoldDirectSingleLinkDefaultMapper(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IAssociationEnd associationEnd)
            : base(umlClass, Owner, MemberIndex, associationEnd)
        {
            IClass ClosestOtherEndClass;
            ClosestOtherEndClass = associationEnd.EcoAssociationEnd.Class_;
            fClosestOtherEndObjectMapperIndex = ClosestOtherEndClass.EcoClass.InternalIndex;
            fClosestOtherEndMemberIndex = ((IEcoStructuralFeature)associationEnd.OppositeEnd.EcoAssociationEnd).IndexInAllStructuralFeatures;
            fRemoteOtherEndObjectMapperIndex = fClosestOtherEndObjectMapperIndex;
            fRemoteInnerLinkMemberIndex = -1;
        }

        /// <summary>
        /// A direct link has no association class, so null is returned.
        /// </summary>
        public override TBoldObjectPersistenceMapper GetLinkClassObjectMapper()
        {
            TBoldObjectPersistenceMapper result = null;
            return result;
        }
        /// <summary>
        /// RunClassConstructor forces the type initializer of Units.BoldPMappersLinkDefault to run
        /// before this class is first used; each class here does the same for its unit.
        /// </summary>
        static TBoldDirectSingleLinkDefaultMapper()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.BoldPMappersLinkDefault).TypeHandle);
        }

    }


    [TUnitName("Elrevia.Eco.Internal.BoldPMappersLinkDefault")]
    public class TBoldDirectMultiLinkDefaultMapper : TBoldMultiLinkDefaultMapper
    {
        /// <summary>
        /// The whole closest-end list becomes the member's value; the remote-end list is not used.
        /// </summary>
        protected override void StuffValuesFromLists(ObjectContents ObjContents, int MemberIndex, ObjectIdList ListOfClosestEnd, ObjectIdList ListOfRemoteEnd)
        {
            ObjContents.SetMember(MemberIndex, new MultiAssociationEnd(ListOfClosestEnd));
        }

        /// <summary>
        /// Only counts and membership are checked, so order is ignored. Stored [a, b] against [b',
        /// a'] gives true when a and b translate to a' and b'. Stored [a] against an empty list
        /// fails at the count check before the loop.
        /// </summary>
        protected override bool CompareValuesToLists(ObjectId OwningId, AssociationEnd MemberInterface, ObjectIdList ListOfClosestEnd, ObjectIdList ListOfRemoteEnd, IdTranslationList TranslationList)
        {
            bool result;
            ObjectIdList List;
            int i;
            int C;
            List = ((MultiAssociationEnd)MemberInterface).List;
            result = List.Count == ListOfClosestEnd.Count;
            if (result)
            {
                for (i = 0, C = List.Count - 1; i <= C; i++)
                    result = result && ListOfClosestEnd.Contains(TranslationList.TranslateToNewId(List[i]));
            }
            return result;
        }

        /// <summary>
        /// Sets the same indexes as the direct single mapper: the closest end is reached through
        /// the opposite end's feature index, with no separate remote end.
        /// </summary>
        public TBoldDirectMultiLinkDefaultMapper(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IAssociationEnd associationEnd)
            : base(umlClass, Owner, MemberIndex, associationEnd)
        {
            IClass ClosestOtherEndClass;
            ClosestOtherEndClass = associationEnd.EcoAssociationEnd.Class_;
            fClosestOtherEndObjectMapperIndex = ClosestOtherEndClass.EcoClass.InternalIndex;
            fClosestOtherEndMemberIndex = ((IEcoStructuralFeature)associationEnd.OppositeEnd.EcoAssociationEnd).IndexInAllStructuralFeatures;
            fRemoteOtherEndObjectMapperIndex = fClosestOtherEndObjectMapperIndex;
            fRemoteInnerLinkMemberIndex = -1;
        }

        public override TBoldObjectPersistenceMapper GetLinkClassObjectMapper()
        {
            TBoldObjectPersistenceMapper result = null;
            return result;
        }

        static TBoldDirectMultiLinkDefaultMapper()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.BoldPMappersLinkDefault).TypeHandle);
        }

    }

    [TUnitName("Elrevia.Eco.Internal.BoldPMappersLinkDefault")]
    public class TBoldIndirectSingleLinkDefaultMapper : TBoldSingleLinkDefaultMapper
    {
        /// <summary>
        /// Stores two ids: the first of the closest-end list as Id1 and the first of the remote-end
        /// list as Id2, each null when its list is empty.
        /// </summary>
        protected override void StuffValuesFromLists(ObjectContents ObjContents, int MemberIndex, ObjectIdList ListOfClosestEnd, ObjectIdList ListOfRemoteEnd)
        {
            ObjContents.SetMember(MemberIndex, new IndirectSingleAssociationEnd(FirstIdInList(ListOfClosestEnd), FirstIdInList(ListOfRemoteEnd)));
        }

        /// <summary>
        /// When Id1 is set, each list must hold exactly one id, equal to the translation of Id1 and
        /// Id2 respectively. When Id1 is null, only the closest-end list is checked and it must be
        /// empty. For example, Id1 = a and Id2 = b with lists [a'] and [b'] give true, while [a']
        /// and [] give false.
        /// </summary>
        protected override bool CompareValuesToLists(ObjectId OwningId, AssociationEnd MemberInterface, ObjectIdList ListOfClosestEnd, ObjectIdList ListOfRemoteEnd, IdTranslationList TranslationList)
        {
            bool result;
            IndirectSingleAssociationEnd LinkClassEnd;
            result = true;
            LinkClassEnd = (IndirectSingleAssociationEnd)MemberInterface;
            if (LinkClassEnd.Id1 != null)
            {
                if ((ListOfClosestEnd.Count != 1) || !ListOfClosestEnd[0].Equals(TranslationList.TranslateToNewId(LinkClassEnd.Id1)))
                {
                    result = false;
                }
                else if ((ListOfRemoteEnd.Count != 1) || !ListOfRemoteEnd[0].Equals(TranslationList.TranslateToNewId(LinkClassEnd.Id2)))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else if (ListOfClosestEnd.Count != 0)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The link is routed through the association class. The closest end is the association
        /// class's mapper and its member pointing back here. The remote end is the mapper of
        /// associationEnd.EcoAssociationEnd.Class_, joined through the association class member
        /// that points away.
        /// </summary>
        public TBoldIndirectSingleLinkDefaultMapper(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IAssociationEnd associationEnd)
            : base(umlClass, Owner, MemberIndex, associationEnd)
        {
            IClass AssociationClass;
            fIsIndirect = true;
            AssociationClass = associationEnd.EcoAssociationEnd.AssociationClass;
            fClosestOtherEndObjectMapperIndex = AssociationClass.EcoClass.InternalIndex;
            fClosestOtherEndMemberIndex = ((IEcoStructuralFeature)associationEnd.EcoAssociationEnd.AssociationClassEndPointingHere.EcoAssociationEnd).IndexInAllStructuralFeatures;
            fRemoteOtherEndObjectMapperIndex = associationEnd.EcoAssociationEnd.Class_.EcoClass.InternalIndex;
            fRemoteInnerLinkMemberIndex = ((IEcoStructuralFeature)associationEnd.EcoAssociationEnd.AssociationClassEndPointingAway.EcoAssociationEnd).IndexInAllStructuralFeatures;
        }

        /// <summary>
        /// Uses this mapper's indexer at the closest end index, which for an indirect link is the
        /// association class's index.
        /// </summary>
        public override TBoldObjectPersistenceMapper GetLinkClassObjectMapper()
        {
            TBoldObjectPersistenceMapper result = this[ClosestOtherEndObjectMapperIndex];
            return result;
        }

        static TBoldIndirectSingleLinkDefaultMapper()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.BoldPMappersLinkDefault).TypeHandle);
        }

    }

    [TUnitName("Elrevia.Eco.Internal.BoldPMappersLinkDefault")]
    public abstract class TBoldSingleLinkDefaultMapper : TBoldNonEmbeddedLinkDefaultMapper
    {
        /// <summary>
        /// This is how the single-link mappers reduce a list to one end.
        /// </summary>
        protected ObjectId FirstIdInList(ObjectIdList List)
        {
            ObjectId result;
            if (List.Count == 0)
                result = null;
            else
                result = List[0];
            return result;
        }

        /// <summary>
        /// A single end stores one id, so there is no order to keep.
        /// </summary>
        public override bool GetIsOrdered()
        {
            bool result;
            result = false;
            return result;
        }

        static TBoldSingleLinkDefaultMapper()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.BoldPMappersLinkDefault).TypeHandle);
        }

        public TBoldSingleLinkDefaultMapper(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IAssociationEnd associationEnd) : base (umlClass, Owner, MemberIndex, associationEnd)
        {

        }
    }
}
