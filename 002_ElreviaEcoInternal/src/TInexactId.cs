/*
 * Wraps an ObjectId with a key definition and the system persistence mapper so that ids can be
 * matched loosely. Two instances are equal when their key definitions, keys and timestamps agree
 * and the object mapper of either id's class BoldIsA the other's. GetHashCode uses only the key
 * and the timestamp, which keeps it consistent with that looser equality. This is what lets
 * instances serve as Hashtable keys, as TInexactIdList uses them.
 */
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Internal;
using Elrevia.Delphi;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Persistence.ORMapping;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
    public partial class TInexactId
    {
        /// <summary>
        /// Read only in Equals, to find the object mapper for each inner id's ClassId.
        /// </summary>
        private TBoldSystemPersistenceMapper fSystemMapper;
        private KeyDefinition fKeyDef;
        private ObjectId fInnerId;

        /*	Methods		*/

        public TInexactId(ObjectId InnerId, KeyDefinition KeyDef, TBoldSystemPersistenceMapper SystemMapper)
        {
            fSystemMapper = SystemMapper;
            fInnerId = InnerId;
            fKeyDef = KeyDef;
        }

        public override bool Equals(object obj)
        {
            bool result;
            if (obj is TInexactId)
            {
                TInexactId objId = (TInexactId)obj;
                // The static Equals tolerates null key definitions, and each later step keeps
                // result false once an earlier check has failed.
                result = Equals(objId.KeyDef, KeyDef);
                if (!result || !objId.InnerId.Key.Equals(InnerId.Key))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                if (!result || objId.InnerId.Timestamp != InnerId.Timestamp)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                if (result)
                {
                    TBoldObjectPersistenceMapper OtherMapper;
                    TBoldObjectPersistenceMapper MyMapper;
                    // Both mappers are looked up through this instance's system mapper; the other
                    // id's own system mapper is not consulted. With equal key and timestamp, the
                    // ids are equal if the other id's class mapper BoldIsA this one's, or the
                    // reverse. Two mappers where neither BoldIsA the other give false.
                    MyMapper = fSystemMapper.ObjectPersistenceMappers[InnerId.ClassId];
                    OtherMapper = fSystemMapper.ObjectPersistenceMappers[objId.InnerId.ClassId];
                    if (!MyMapper.BoldIsA(OtherMapper) && !OtherMapper.BoldIsA(MyMapper))
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        public override int GetHashCode()
        {
            // The key definition and class id are left out so that ids which Equals accepts across
            // related classes still hash alike. Two ids with key hash 12 and timestamp 5 both hash
            // to 12 ^ 5 = 9.
            int result = InnerId.Key.GetHashCode() ^ InnerId.Timestamp;
            return result;
        }

        [Browsable( false)]
        public ObjectId InnerId
        {
            get
            {
                ObjectId result = fInnerId;
                return result;
            }
        }

        [Browsable(false)]
        public KeyDefinition KeyDef
        {
            get
            {
                KeyDefinition result = fKeyDef;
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
        public static string ClassName(InexactIdClassRef Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(InexactIdClassRef Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(InexactIdClassRef Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(InexactIdClassRef Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(InexactIdClassRef Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(InexactIdClassRef Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(InexactIdClassRef Self, MemberInfo ACode)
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

    /// <summary>The class reference of TInexactId.</summary>
    public class InexactIdClassRef : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds the class reference to typeof(TInexactId) for the static helpers above.
        /// </summary>
        public InexactIdClassRef() : base(typeof(TInexactId)) { }
    }
}
