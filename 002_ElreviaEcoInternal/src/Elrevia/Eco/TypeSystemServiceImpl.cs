/*
 * Builds the static type system for an ECO space type by reflection and wraps it in a service
 * provider that holds the services working only from type information. The constructor first
 * converts the type and then creates the OCL service. It passes that service to the OCL PS and
 * action language services and registers each of them, together with a variable factory and this
 * object. Last, it installs the custom OCL operations that EcoOclOperationAttribute declares on
 * the space type. TypeSystem and StaticEcoServices expose the results, both through
 * ITypeSystemService and as public getters.
 */
namespace Elrevia.Eco
{
    using System;
    using System.Reflection;
    using Elrevia.Delphi;
    using Elrevia.Eco.Framework;


    [TUnitName("Elrevia.Eco.AbstractEcoSpace")]
    public partial class TypeSystemServiceImpl : Services.ITypeSystemService
    {
        /// <summary>
        /// Type system read from the ECO space type; each service built in the constructor receives
        /// this same instance.
        /// </summary>
        private UmlRt.IEcoTypeSystem fTypeSystem;
        /// <summary>
        /// Kept in a field so the operation loop can install query operations into it after it has
        /// been registered.
        /// </summary>
        private Services.IOclService fStaticOclService;
        /// <summary>
        /// Returned as StaticEcoServices; it holds this object and the services created from
        /// fTypeSystem.
        /// </summary>
        private EcoServiceProvider fServiceProvider;

        UmlRt.IEcoTypeSystem global::Elrevia.Eco.Services.ITypeSystemService.TypeSystem { get { return get_TypeSystem(); } }
        public UmlRt.IEcoTypeSystem get_TypeSystem()
        {
            UmlRt.IEcoTypeSystem result = this.fTypeSystem;
            return result;
        }

        ObjectRepresentation.IEcoServiceProvider global::Elrevia.Eco.Services.ITypeSystemService.StaticEcoServices { get { return get_StaticEcoServices(); } }
        public ObjectRepresentation.IEcoServiceProvider get_StaticEcoServices()
        {
            ObjectRepresentation.IEcoServiceProvider result = this.fServiceProvider;
            return result;
        }

        public TypeSystemServiceImpl(Type ecoSpaceType)
        {
            // Must come first, because each service constructed below takes this type system.
            this.fTypeSystem = new Internal.ReflectionReader().Convert(ecoSpaceType);

            this.fServiceProvider = new EcoServiceProvider();
            // Created before the OCL PS and action language services because both receive it.
            this.fStaticOclService = new Internal.TBoldOclService(this.fTypeSystem);
            // Registering this object lets users of the provider reach the type system through
            // ITypeSystemService.
            this.fServiceProvider.RegisterEcoService(typeof(Elrevia.Eco.Services.ITypeSystemService), this);
            this.fServiceProvider.RegisterEcoService(typeof(Services.IOclTypeService), fStaticOclService);
            Services.IOclPsService fStaticOclPsService = new Internal.TBoldOclPsService(this.fTypeSystem, fStaticOclService);
            this.fServiceProvider.RegisterEcoService(typeof(Services.IOclPsTypeService), fStaticOclPsService);

            Services.IActionLanguageService fStaticActionLanguageService = new Internal.TBoldActionService(this.fTypeSystem, fStaticOclService);
            this.fServiceProvider.RegisterEcoService(typeof(Services.IActionLanguageTypeService), fStaticActionLanguageService);

            Services.Impl.VariableFactoryServiceImpl VariableFactoryServiceImpl = new Services.Impl.VariableFactoryServiceImpl(this.fTypeSystem);
            this.fServiceProvider.RegisterEcoService(typeof(Services.IVariableFactoryService), VariableFactoryServiceImpl);

            // Each attribute names an operation type to instantiate; with no attributes, the loop
            // below does nothing.
            System.Attribute[] attributes = System.Attribute.GetCustomAttributes((MemberInfo) ecoSpaceType, typeof (Elrevia.Eco.Ocl.Support.EcoOclOperationAttribute));
            uint I;
            Eco.Ocl.Support.EcoOclOperationAttribute opAttr;
            object opObj;
            Attribute attr;
            for (I = 0; I < (attributes != null ? (uint) attributes.Length : 0); I++)
            {
                attr = attributes[I];
                opAttr = (Eco.Ocl.Support.EcoOclOperationAttribute) attr;
                // Activator.CreateInstance needs a public parameterless constructor on the
                // operation type and throws if there is none.
                opObj = Activator.CreateInstance(opAttr.Operation);
                // A type that does not implement IOclOperation stops construction with an
                // InvalidOperationException whose localized message carries the type's name;
                // operations installed by earlier iterations stay installed.
                if (!(opObj is Ocl.Support.IOclOperation))
                    throw new System.InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(Internal.Units.BoldHandlesConst), "Elrevia.Eco.Internal.BoldHandlesConst:sIOclOperationNotImplemented"), new object[]{opAttr.Operation.Name}));
                // Query operations go into both the OCL and action language services, others only
                // into the action language service. With two attributes of which just one has
                // IsQuery set, the OCL service gains one operation and the action language service
                // two.
                if (opAttr.IsQuery)
                    fStaticOclService.InstallOperation((Ocl.Support.IOclOperation) opObj);
                fStaticActionLanguageService.InstallOperation((Ocl.Support.IOclOperation) opObj);
            }
            attributes = null;
        }

        /// <summary>
        /// Forwards to TObjectHelper, as the other TObject-style members below do.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof (DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4)]
        public static string ClassName(TypeSystemServiceHandle Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4)]
        public static bool ClassNameIs(TypeSystemServiceHandle Self, [System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4)]
        [return: TAliasType(typeof (DelphiClassRef))]
        public static DelphiClassRef ClassParent(TypeSystemServiceHandle Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4)]
        public static Type ClassInfo(TypeSystemServiceHandle Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4)]
        public static bool InheritsFrom(TypeSystemServiceHandle Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(TypeSystemServiceHandle Self, [System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4)]
        public static string MethodName(TypeSystemServiceHandle Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the AbstractEcoSpace unit's class constructor to run before this type is used.
        /// </summary>
        static TypeSystemServiceImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Units.AbstractEcoSpace).TypeHandle);
        }
    }

    /// <summary>The class reference of TypeSystemServiceImpl.</summary>
    public class TypeSystemServiceHandle : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds this class reference to TypeSystemServiceImpl so it can be passed as Self to the
        /// static class methods.
        /// </summary>
        public TypeSystemServiceHandle() : base(typeof(TypeSystemServiceImpl)) { }
    }
}
