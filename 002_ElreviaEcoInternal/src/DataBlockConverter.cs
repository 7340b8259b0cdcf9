/*
 * Turns the values a cache holds for one object member into data-block values, and gives the class
 * the Delphi-style object helpers. For an attribute the fetched value is returned as it is. For an
 * association end, the cache's locators become ObjectIds, and the result is a single or multi end.
 * It is direct when the end points straight at the other object, or indirect when it goes through
 * a link object of an association class. The remaining members forward to TObjectHelper, with
 * DataBlockConverterClassRef standing in as the class reference for the static ones.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections;
using System.Reflection;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
    [TUnitNameAttribute("Elrevia.Eco.Internal.BoldOptimisticLockingSupport")]
    public partial class DataBlockConverter
    {
        static DataBlockConverter()
        {
          // Runs the BoldOptimisticLockingSupport unit's class constructor before any member of
          // this class is used.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(  typeof( Elrevia.Eco.Internal.Units.BoldOptimisticLockingSupport ).TypeHandle );
        }

        /// <summary>
        /// A null locator gives a null id without calling the cache, so an empty single link
        /// becomes a null ObjectId rather than a cache lookup.
        /// </summary>
        private static ObjectId IdForLocator(Elrevia.Eco.Cache.ICache Cache, Elrevia.Eco.Cache.Locator L)
        {
            ObjectId result;
            if (L != null)
            {
                result = Cache.GetIdByLocator(L);
            }
            else
            {
                result = null;
            }
            return result;
        }

        public static Object GetDatablockFetchedValue(Elrevia.Eco.Cache.ICache Cache, Elrevia.Eco.Cache.Locator Loc, Elrevia.Eco.UmlRt.IStructuralFeature Member)
        {
            Object result;
            int i;
            ObjectIdList ids;
            int T;
            int j;
            // Attributes need no id conversion, so the cache's fetched value is the result.
            if (Member.FeatureType == FeatureType.Attribute)
            {
                result = Cache.GetFetchedValue(Loc, Member);
            }
            else
            {
                Elrevia.Eco.UmlRt.IAssociationEnd R = (Elrevia.Eco.UmlRt.IAssociationEnd)Member;
                bool directAssoc;
                // For single ends, ToLinkObject and InnerLink ends are always direct; other ends
                // are indirect only when an association class end points here.
                if (((IStructuralFeature)R).Multiplicity.IsSingle)
                {
                    if (R.AssociationEndKind == AssociationEndKind.ToLinkObject)
                    {
                        directAssoc = true;
                    }
                    else
                      if (R.AssociationEndKind == AssociationEndKind.InnerLink)
                    {
                        directAssoc = true;
                    }
                    else
                      if (R.EcoAssociationEnd.AssociationClassEndPointingHere != null)
                    {
                        directAssoc = false;
                    }
                    else
                    {
                        directAssoc = true;
                    }
                    if (directAssoc)
                    {
                        // The fetched value is the locator of the linked object, or null; its
                        // order number travels with the id.
                        ObjectId mid = IdForLocator( Cache, (Elrevia.Eco.Cache.Locator)Cache.GetFetchedValue(Loc, Member) );
                        int mno = Cache.GetFetchedOrderNo(Loc, Member);
                        result = new SingleAssociationEnd(mid, mno);
                    }
                    else
                    {
                        // The first id comes from the end that leads to the link object, the
                        // second from this end itself, so the result holds both the link object
                        // and the far object.
                        ObjectId mid1 = IdForLocator( Cache, (Elrevia.Eco.Cache.Locator)Cache.GetFetchedValue(Loc, (Elrevia.Eco.UmlRt.IStructuralFeature)R.EcoAssociationEnd.EndPointingToAssociationClass) );
                        ObjectId mid2 = IdForLocator( Cache, (Elrevia.Eco.Cache.Locator)Cache.GetFetchedValue(Loc, Member) );
                        result = new IndirectSingleAssociationEnd(mid1, mid2);
                    }
                }
                else
                {
                    // Unlike the single case, ToLinkObject is not tested here; only InnerLink
                    // forces a direct end.
                    if (R.AssociationEndKind == AssociationEndKind.InnerLink)
                    {
                        directAssoc = true;
                    }
                    else
                      if (R.EcoAssociationEnd.AssociationClassEndPointingHere != null)
                    {
                        directAssoc = false;
                    }
                    else
                    {
                        directAssoc = true;
                    }
                    if (directAssoc)
                    {
                        IList ll = (IList)Cache.GetFetchedValue(Loc, Member);
                        ids = new ObjectIdList();
                        j = 0;
                        // T becomes Count-1 and, if the list is not empty, is raised to Count, so
                        // the loop visits indexes 0..Count-1; for Count 3, T goes 2 then 3 and i
                        // takes 0, 1, 2. An empty list gives T = -1 and skips the loop, yielding
                        // an empty id list.
                        T = ((ICollection)ll).Count - 1;
                        i = j;
                        if (T >= i)
                        {
                            T++;
                            do
                            {
                                // Each element is passed straight to GetIdByLocator, without the
                                // null check that IdForLocator does.
                                ids.Add(Cache.GetIdByLocator((Elrevia.Eco.Cache.Locator)ll[i]));
                                i++;
                            } while (!(i == T));
                        }
                        result = new MultiAssociationEnd(ids);
                    }
                    else
                    {
                        // linkList and endList are read as parallel lists: index i of one pairs
                        // with index i of the other. Only linkList's count bounds the loop, so
                        // endList must hold at least as many entries.
                        IList linkList = (IList)Cache.GetFetchedValue(Loc, (Elrevia.Eco.UmlRt.IStructuralFeature)R.EcoAssociationEnd.EndPointingToAssociationClass);
                        IList endList = (IList)Cache.GetFetchedValue(Loc, Member);
                        ObjectIdList Ids = new ObjectIdList();
                        ObjectIdList ls = new ObjectIdList();
                        j = 0;
                        T = ((ICollection)linkList).Count - 1;
                        i = j;
                        if (T >= i)
                        {
                            T++;
                            do
                            {
                                Ids.Add(Cache.GetIdByLocator((Elrevia.Eco.Cache.Locator)linkList[i]));
                                ls.Add(Cache.GetIdByLocator((Elrevia.Eco.Cache.Locator)endList[i]));
                                i++;
                            } while (!(i == T));
                        }
                        result = new IndirectMultiAssociationEnd(Ids, ls);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Forwards to TObjectHelper, which handles the Delphi-style destruction of this instance.
        /// </summary>
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Each class method marked this way takes the class reference as Self, casts it to
        /// DelphiClassRef and forwards to the matching TObjectHelper call.
        /// </summary>
        [TMethodAttribute(4)]
        public static String ClassName(DataBlockConverterClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName((DelphiClassRef)Self);
        }

        [TMethodAttribute(4)]
        public static bool ClassNameIs(DataBlockConverterClassRef Self, [In] String Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
        }

        [TMethodAttribute(4)]
        [return: TAliasTypeAttribute(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(DataBlockConverterClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent((DelphiClassRef)Self);
        }

        [TMethodAttribute(4)]
        public static Type ClassInfo(DataBlockConverterClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo((DelphiClassRef)Self);
        }

        [TMethodAttribute(4)]
        public static bool InheritsFrom(DataBlockConverterClassRef Self, DelphiClassRef AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
        }

        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(DataBlockConverterClassRef Self, [In] String AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
        }

        [TMethodAttribute(4)]
        public static String MethodName(DataBlockConverterClassRef Self, MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
        }

        /// <summary>
        /// Looks up a field by name through TObjectHelper, on this instance rather than on the
        /// class.
        /// </summary>
        public Object FieldAddress([In] String AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Message is passed by reference, so the handler TObjectHelper finds can change it for the
        /// caller.
        /// </summary>
        public void Dispatch(ref Object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }

    /// <summary>The class reference of DataBlockConverter.</summary>
    public class DataBlockConverterClassRef : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds the reference to DataBlockConverter, so passing it as Self makes the static
        /// helpers work on this class.
        /// </summary>
        public DataBlockConverterClassRef() : base(typeof(DataBlockConverter)) { }
    }
}
