/*
 * Holds one hour's pickup and return totals (items, hires, dollars hired) for a status date, plus
 * a list of group numbers for that hour. CompareTo orders summaries by date and then by starting
 * hour, so sorting a collection of them puts it in time order. ContainsHire binary-searches
 * GroupList, so that list must already be sorted in ascending order before it is queried. The
 * remaining instance and static members pass this object, or the Self class reference, straight to
 * TObjectHelper.
 */
namespace EvsaTo.JaldeNo {
    using System;
    using System.Collections;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    using Elrevia.Delphi;
    [Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.PickupsReturnsReport")]
    public partial class THourSummary: IComparable {
        public int PickupItems;
        public int PickupHires;
        public int ReturnItems;
        public int ReturnHires;
        public double DollarsHired;
        public int HourStart;
        public DateTime StatusDate;
        public System.Collections.ArrayList GroupList;
        public THourSummary() : base() {
            // Starts empty, so ContainsHire returns false until group numbers are added.
            GroupList = new ArrayList();
        }
        public int CompareTo(object o) {
            int e;
            // A null argument or one of a different runtime type compares as equal (0) rather than
            // throwing.
            if (o==null) { e = 0; } else { if (!System.Object.Equals((object)(o.GetType()), (object)(base.GetType()))) { e = 0; } else { 
                THourSummary hs;
                hs = ((THourSummary)(o));
                e = 0;
                // Dates decide only when both are set; if either is DateTime.MinValue, the hour
                // alone decides. For example, an unset date with hour 9 against a set date with
                // hour 14 gives -1.
                if (((hs.StatusDate!=System.DateTime.MinValue)) && ((StatusDate!=System.DateTime.MinValue))) { if (StatusDate < hs.StatusDate) { e = -1; } else { if (StatusDate > hs.StatusDate) { e = 1; } else { e = 0; }};};
                // Reached on equal dates or when a date is skipped, so equal dates and equal hours
                // give 0.
                if (e == 0) { if (HourStart < hs.HourStart) { e = -1; } else { if (HourStart > hs.HourStart) { e = 1; } else { e = 0; }};};};};
            return e;        
        }
        public bool ContainsHire(string GroupNumber) {
            int e;
            // BinarySearch uses the default comparer and returns a negative index when the number
            // is absent. An unsorted list can miss entries that are present.
            e = GroupList.BinarySearch(GroupNumber);
            bool v1 = false;
            if (e >= 0) {
                v1 = true;
            }
            return v1;
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
        public Elrevia.Delphi.TClass ClassType() {
            Elrevia.Delphi.TClass v = TObjectHelper.ClassType(this);
            return v;
        }
        [Elrevia.Delphi.TMethodAttribute(4U)]
        public static string ClassName(MetaTHourSummary Self) {
            string v = TObjectHelper.ClassName(((Elrevia.Delphi.TClass)(Self)));
            return v;
        }
        [Elrevia.Delphi.TMethodAttribute(4U)]
        public static bool ClassNameIs(MetaTHourSummary Self, [System.Runtime.InteropServices.In] string Name) {
            bool v = TObjectHelper.ClassNameIs(((Elrevia.Delphi.TClass)(Self)), Name);
            return v;
        }
        [Elrevia.Delphi.TMethodAttribute(4U)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
        public static Elrevia.Delphi.TClass ClassParent(MetaTHourSummary Self) {
            Elrevia.Delphi.TClass v = TObjectHelper.ClassParent(((Elrevia.Delphi.TClass)(Self)));
            return v;
        }
        [Elrevia.Delphi.TMethodAttribute(4U)]
        public static Type ClassInfo(MetaTHourSummary Self) {
            Type v = TObjectHelper.ClassInfo(((Elrevia.Delphi.TClass)(Self)));
            return v;
        }
        [Elrevia.Delphi.TMethodAttribute(4U)]
        public static bool InheritsFrom(MetaTHourSummary Self, Elrevia.Delphi.TClass AClass) {
            bool v = TObjectHelper.InheritsFrom(((Elrevia.Delphi.TClass)(Self)), AClass);
            return v;
        }
        [Elrevia.Delphi.TMethodAttribute(4U)]
        public static System.Reflection.MemberInfo MethodAddress(MetaTHourSummary Self, [System.Runtime.InteropServices.In] string AName) {
            System.Reflection.MemberInfo ACode;
            ACode = TObjectHelper.MethodAddress(((Elrevia.Delphi.TClass)(Self)), AName);
            System.Reflection.MemberInfo v = ACode;
            return v;
        }
        [Elrevia.Delphi.TMethodAttribute(4U)]
        public static string MethodName(MetaTHourSummary Self, System.Reflection.MemberInfo ACode) {
            string v = TObjectHelper.MethodName(((Elrevia.Delphi.TClass)(Self)), ACode);
            return v;
        }
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
            object v = TObjectHelper.FieldAddress(this, AName);
            return v;
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static THourSummary() {
            // Runs the static constructor of the PickupsReturnsReport unit type before
            // THourSummary is first used, so that type's static setup is done first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.PickupsReturnsReport).TypeHandle);
        }
    }
}
