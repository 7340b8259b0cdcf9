/*
 * Base visitor for the SQL node tree, with one empty virtual Visit method per node kind. A
 * subclass such as the resolver overrides only the kinds it handles, and any other kind is skipped
 * silently. The remaining members give the visitor Delphi-style object operations by forwarding to
 * TObjectHelper. Instance members pass this, while the static ones take a NodeVisitorFactory as
 * Self and pass it on as a DelphiClassRef.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Eco;
    using Elrevia.Eco.DataRepresentation;
    using Elrevia.Eco.Persistence;
    using Elrevia.Eco.Persistence.Connection;
    using Elrevia.Eco.Persistence.ORMapping;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco.Ocl.ParserCore;
    using Elrevia.Eco.Internal.Units;
    
   [TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
   public partial class TBoldSqlNodeVisitor
    {
        /// <summary>
        /// Every Visit method here is empty, so node kinds a subclass does not override do nothing.
        /// </summary>
        protected internal virtual void VisitTBoldSqlNode(TBoldSqlNode N)
        {
        }

        protected internal virtual void VisitTBoldSqlListCoercion(TBoldSqlListCoercion N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlOperation(TBoldSqlOperation N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlIteration(TBoldSqlIteration N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlMember(TBoldSqlMember N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlLiteral(TBoldSqlLiteral N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlStrLiteral(TBoldSqlStrLiteral N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlFloatLiteral(TBoldSqlFloatLiteral N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlEnumLiteral(TBoldSqlEnumLiteral N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlIntLiteral(TBoldSqlIntLiteral N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlDateLiteral(TBoldSqlDateLiteral N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlTimeLiteral(TBoldSqlTimeLiteral N)
        {
        }

        protected internal virtual void VisitTBoldSqlVariableBinding(TBoldSqlVariableBinding N)
        {
        }
        
        protected internal virtual void VisitTBoldSqlVariableReference(TBoldSqlVariableReference N)
        {
        }

        protected internal virtual void VisitTBoldSqlTypeNode(TBoldSqlTypeNode N)
        {
        }
        
        /// <summary>
        /// Releases the visitor through TObjectHelper instead of relying on an override here.
        /// </summary>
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
        /// Self is the class reference, cast to DelphiClassRef for TObjectHelper; the static
        /// methods below follow the same pattern.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(NodeVisitorFactory Self)
        {
            return TObjectHelper.ClassName((DelphiClassRef)Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(NodeVisitorFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(NodeVisitorFactory Self)
        {
            return TObjectHelper.ClassParent((DelphiClassRef)Self);
        }
        
        [TMethod(4u)]
        public static Type ClassInfo(NodeVisitorFactory Self)
        {
            return TObjectHelper.ClassInfo((DelphiClassRef)Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(NodeVisitorFactory Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
        }

        /// <summary>
        /// The lookup is by name on the class behind Self, and the result is returned as reflection
        /// MemberInfo.
        /// </summary>
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(NodeVisitorFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
        }
        
        /// <summary>
        /// Takes a MemberInfo, the same type MethodAddress returns, and hands it with the class
        /// reference to TObjectHelper.
        /// </summary>
        [TMethod(4u)]
        public static string MethodName(NodeVisitorFactory Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
        }

        /// <summary>
        /// Returns, typed as object, whatever TObjectHelper finds for the named field on this
        /// instance.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by ref, so TObjectHelper's dispatch can replace the caller's object.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Forces the Units.BoldSqlNodes type initializer to run before this class is first used.
        /// </summary>
        static TBoldSqlNodeVisitor()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.BoldSqlNodes).TypeHandle);
        }
        
        public TBoldSqlNodeVisitor()
        {
        }
    }

    /// <summary>The class reference of TBoldSqlNodeVisitor.</summary>
    public class NodeVisitorFactory : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// The class reference is bound to typeof(TBoldSqlNodeVisitor), so a new NodeVisitorFactory
        /// passed as Self to the static methods above refers to this visitor class.
        /// </summary>
        public NodeVisitorFactory() : base(typeof(TBoldSqlNodeVisitor)) { }
    }
}
