namespace InventoryClassesUnit
{
    #region Using
    using System;
    #endregion
    [Elrevia.Delphi.TUnitName("InventoryClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("ownedElement", typeof(PickingListLabel))]
    [Elrevia.Eco.UmlCodeAttributes.UmlElement("Package", Id = "c6ade8f2-e544-444e-b715-fe0f9110f1cc")]
    [Elrevia.Eco.UmlCodeAttributes.EcoCodeGenVersion("2.0")]
    [Elrevia.Eco.UmlCodeAttributes.UmlMetaAttribute("ownedElement", typeof(BarcodePrint))]
    public partial class InventoryClasses
    {
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }[return :  Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.TClass))]
        public Elrevia.Delphi.TClass ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }[Elrevia.Delphi.TMethod(4u)]
        public static string ClassName([System.Runtime.InteropServices.In] InventoryClasses.MetaInventoryClasses Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }[Elrevia.Delphi.TMethod(4u)]
        public static bool ClassNameIs([System.Runtime.InteropServices.In] InventoryClasses.MetaInventoryClasses Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }[Elrevia.Delphi.TMethod(4u)][return :  Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.TClass))]
        public static Elrevia.Delphi.TClass ClassParent([System.Runtime.InteropServices.In] InventoryClasses.MetaInventoryClasses Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }[Elrevia.Delphi.TMethod(4u)]
        public static System.Type ClassInfo([System.Runtime.InteropServices.In] InventoryClasses.MetaInventoryClasses Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }[Elrevia.Delphi.TMethod(4u)]
        public static bool InheritsFrom([System.Runtime.InteropServices.In] InventoryClasses.MetaInventoryClasses Self, [System.Runtime.InteropServices.In] Elrevia.Delphi.TClass AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }[Elrevia.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress([System.Runtime.InteropServices.In] InventoryClasses.MetaInventoryClasses Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }[Elrevia.Delphi.TMethod(4u)]
        public static string MethodName([System.Runtime.InteropServices.In] InventoryClasses.MetaInventoryClasses Self, [System.Runtime.InteropServices.In] System.Reflection.MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static InventoryClasses()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.InventoryClassesUnit).TypeHandle);
        }

        public InventoryClasses()
        {
        }
    }

    namespace Units
    {
        public sealed class InventoryClassesUnit
        {

            static InventoryClassesUnit()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
                Initialize();
            }

            public static void Initialize()
            {
            }

            private static class UnitTypes
            {

                private static InventoryClasses InventoryClasses;

                private static IBarcodePrintList IBarcodePrintList;

                private static BarcodePrint BarcodePrint;

                private static IPickingListLabelList IPickingListLabelList;

                private static PickingListLabel PickingListLabel;
            }
        }
    }
}
