/*
 * Serves as a composite key built from an object persistence mapper and an ordered list of
 * members. Two instances are equal, and hash alike, when they hold equal mappers and pairwise
 * equal members in the same order, which lets them act as Hashtable keys. The constructor stores
 * both references as given without copying the list, and the read-only properties return them. A
 * caller that changes the list after using an instance as a key therefore changes that key's hash
 * and equality.
 */
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Internal;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal
{
    internal partial class MemberListMapper
    {
        private TBoldObjectPersistenceMapper fMapper;
        private ArrayList fMemberList;

        /*	Methods		*/

        public MemberListMapper(TBoldObjectPersistenceMapper ObjectMapper, ArrayList MemberList)
        { fMapper = ObjectMapper; fMemberList = MemberList; }

        /// <summary>
        /// Starts from the mapper's hash and, for each member in order, shifts the running value
        /// left one bit before xoring in that member's hash, so order matters. With mapper hash 1
        /// and member hashes 2 then 3, the steps are (1&lt;&lt;1)^2 = 0 and then (0&lt;&lt;1)^3 =
        /// 3. An empty list returns the mapper's hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            int hash;
            int Last;
            int i;
            hash = Mapper.GetHashCode();
            i = 0;
            for (Last = MemberList.Count - 1, i = 0; i <= Last; i++)
            {
                hash = (hash << 1) ^ MemberList[i].GetHashCode();
            }
            int result = hash;
            return result;
        }

        public override bool Equals(object obj)
        {
            bool result;
            int i;
            if (obj is MemberListMapper)
            {
                MemberListMapper Other = (MemberListMapper)obj;
                // The static Equals tolerates null mappers, and a count mismatch rules out
                // equality before any member is inspected.
                if (!Equals(Other.Mapper, Mapper) || Other.MemberList.Count != MemberList.Count)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                // Walks the members pairwise by index and stops at the first pair that differs, so
                // the result is true only when every position matches.
                for (i = 0; result && i < MemberList.Count; i++)
                {
                    result = Other.MemberList[i].Equals(MemberList[i]);
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        //  READ Accessors and properties ......                                          
        [Browsable(false)]
        public ArrayList MemberList
        {
            get
            {
                ArrayList result = fMemberList;
                return result;
            }
        }

        [Browsable(false)]
        public TBoldObjectPersistenceMapper Mapper
        {
            get
            {
                TBoldObjectPersistenceMapper result = fMapper;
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

        /// <summary>
        /// Like the other class-level helpers here, this forwards to TObjectHelper with the class
        /// reference rather than an instance.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(MemberListMapperFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(MemberListMapperFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(MemberListMapperFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(MemberListMapperFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(MemberListMapperFactory Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MemberListMapperFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(MemberListMapperFactory Self, System.Reflection.MemberInfo ACode)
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

    /// <summary>The class reference of MemberListMapper.</summary>
    public class MemberListMapperFactory : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds the class reference to typeof(MemberListMapper), and the static helpers receive it
        /// as Self.
        /// </summary>
        public MemberListMapperFactory() : base(typeof(MemberListMapper)) { }
    }
}
