/*
 * Pairs a UmlClassImpl with an ArrayList of state machine transports, and carries two flags:
 * whether the class is an old-style association class and whether it was found in a package. The
 * object-model members (ClassType, ClassName, InheritsFrom, FieldAddress and the rest) each
 * forward to Elrevia.Delphi.TObjectHelper. The static ones take a ClassDataFactory as Self, the
 * class reference built over typeof(ClassData).
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal
{
    [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldReflectionReader")]
    public partial class ClassData
    {
        private UmlClassImpl fClass;
        /// <summary>
        /// The same reference passed to the constructor; the property getter hands it out uncopied,
        /// so changes a caller makes to the list are seen here.
        /// </summary>
        private System.Collections.ArrayList fStateMachineTransports;
        
        /// <summary>
        /// Starts false and changes only through the IsOldStyleAssociationClass setter.
        /// </summary>
        private bool fIsOldStyleAssociationClass;
        /// <summary>
        /// Public field defaulting to false; nothing in this class reads or sets it.
        /// </summary>
        public bool FoundInPackage;
        /// <summary>
        /// Browsable(false) hides these properties from designers and property grids.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.ArrayList StateMachineTransports
        {
            get
            {
                System.Collections.ArrayList result = fStateMachineTransports;
                return result;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public UmlClassImpl UmlClass
        {
            get
            {
                UmlClassImpl result = fClass;
                return result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsOldStyleAssociationClass
        {
            get
            {
                bool result = fIsOldStyleAssociationClass;
                return result;
            }
            set
            {
                fIsOldStyleAssociationClass = value;
            }
        }

        /// <summary>
        /// Forces the type initializer of Units.BoldReflectionReader to run before ClassData is
        /// first used. The runtime runs a type initializer at most once, so repeated calls are
        /// harmless.
        /// </summary>
        static ClassData()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldReflectionReader).TypeHandle);
        }

        /// <summary>
        /// Neither argument is checked for null; both are stored as given.
        /// </summary>
        public ClassData(UmlClassImpl Class_, ArrayList StateMachineTransports)
        {
            fClass = Class_;
            fStateMachineTransports = StateMachineTransports;
        }
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
#pragma warning disable 108
#pragma warning disable 114
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
        public Elrevia.Delphi.DelphiClassRef ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// Self is a ClassDataFactory class reference, not an instance, so these run without a
        /// ClassData object.
        /// </summary>
        [TMethod(4u)]
        public static System.String ClassName(ClassDataFactory Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static Boolean ClassNameIs(ClassDataFactory Self, [In]System.String Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.DelphiClassRef))]
        public static Elrevia.Delphi.DelphiClassRef ClassParent(ClassDataFactory Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
                
        [TMethod(4u)]
        public static System.Type ClassInfo(ClassDataFactory Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
                
        [TMethod(4u)]
        public static System.Boolean InheritsFrom(ClassDataFactory Self, Elrevia.Delphi.DelphiClassRef AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(ClassDataFactory Self, [In]System.String AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
                
        [TMethod(4u)]
        public static System.String MethodName(ClassDataFactory Self, System.Reflection.MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
                
        public System.Object FieldAddress([In]System.String AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
                
        /// <summary>
        /// Message is passed by ref, so whatever the dispatch stores into it is visible to the
        /// caller.
        /// </summary>
        public void Dispatch(ref System.Object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
#pragma warning restore 108
#pragma warning restore 114
    }

    /// <summary>The class reference of ClassData.</summary>
    public class ClassDataFactory : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds the class reference to typeof(ClassData) through the base constructor.
        /// </summary>
        public ClassDataFactory() : base(typeof(ClassData)) { }
    }
}
