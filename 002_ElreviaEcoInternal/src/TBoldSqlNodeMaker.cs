/*
 * Builds an SQL node tree that mirrors a condition's OCL node tree, and the list of bindings for
 * the condition's environment variables. Execute binds the environment first, marking each binding
 * external and giving it the variable's value, then converts the root node recursively. Every
 * binding and every reference to it goes through the same table keyed by the OCL binding node, so
 * a reference reaches the same object that carries the external flag and value. RootNode and
 * SQLVarBindings stay null until Execute has run.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using Elrevia.Delphi;

    /// <summary>
    /// Turns the light-weight OCL nodes of a condition into SQL nodes, node by node. The
    /// condition's environment becomes the external variable bindings; a variable bound once is
    /// one SQL binding however often it is referred to.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldSqlNodeMaker")]
    public class TBoldSqlNodeMaker
    {
        private TBoldOclCondition fOclCondition;

        private TBoldSqlNode fRootNode;

        private TBoldSqlNodeList fSQLVarBindings;

        /// <summary>
        /// Keyed by the OCL binding node itself, not by variable name, so two bindings that share a
        /// name stay separate.
        /// </summary>
        private Hashtable fBindings;

        public TBoldSqlNodeMaker(TBoldOclCondition OclCondition)
        {
            fOclCondition = OclCondition;
        }

        public void Execute()
        {
            // A fresh table on each call, so running Execute again builds new binding objects
            // rather than reusing those of an earlier run.
            fBindings = new Hashtable();
            fSQLVarBindings = new TBoldSqlNodeList();
            for (int i = 0; i < fOclCondition.Env.Count; i++)
            {
                TBoldOLWVariableBinding external = (TBoldOLWVariableBinding)fOclCondition.Env[i];
                TBoldSqlVariableBinding binding = Binding(external);
                binding.IsExternal = true;
                binding.ExternalVarvalue = external.ExternalVarvalue;
                fSQLVarBindings.Add(binding);
            }
            fRootNode = MakeNode(fOclCondition.RootNode);
        }

        /// <summary>
        /// Creates the SQL binding the first time an OCL binding is met and returns that same
        /// object after that, so its position, name and sort index come from the first call.
        /// </summary>
        private TBoldSqlVariableBinding Binding(TBoldOLWVariableBinding N)
        {
            TBoldSqlVariableBinding result = (TBoldSqlVariableBinding)fBindings[N];
            if (result == null)
            {
                result = new TBoldSqlVariableBinding(N.Position, N.VariableName, N.TopSortedIndex);
                result.IsLoopVar = N.IsLoopVar;
                fBindings[N] = result;
            }
            return result;
        }

        private void MakeArgs(TBoldOLWOperation Source, TBoldSqlOperation Dest)
        {
            for (int i = 0; i < Source.Args.Count; i++)
            {
                Dest.Args.Add(MakeNode(Source.Args[i]));
            }
        }

        private TBoldSqlNode MakeNode(TBoldOLWNode N)
        {
            if (N is TBoldOLWListCoercion)
            {
                return new TBoldSqlListCoercion(N.Position, MakeNode(((TBoldOLWListCoercion)N).Child));
            }
            // This must stay ahead of the operation test: an iteration is also handed to MakeArgs
            // as an operation, so testing for operation first would convert it without its loop
            // variable binding.
            if (N is TBoldOLWIteration)
            {
                TBoldOLWIteration iteration = (TBoldOLWIteration)N;
                TBoldSqlIteration result = new TBoldSqlIteration(N.Position, iteration.OperationName, Binding(iteration.LoopVar));
                MakeArgs(iteration, result);
                return result;
            }
            if (N is TBoldOLWOperation)
            {
                TBoldOLWOperation operation = (TBoldOLWOperation)N;
                TBoldSqlOperation result = new TBoldSqlOperation(N.Position, operation.OperationName);
                MakeArgs(operation, result);
                return result;
            }
            if (N is TBoldOLWMember)
            {
                TBoldOLWMember member = (TBoldOLWMember)N;
                // A member with no MemberOf gets a null source rather than a converted node.
                TBoldSqlMember result = new TBoldSqlMember(N.Position, member.MemberName, member.MemberIndex, member.MemberOf == null ? null : MakeNode(member.MemberOf), member.IsBoolean);
                // The Qualifier null test sits in the loop condition, so a member without
                // qualifiers adds none.
                for (int i = 0; member.Qualifier != null && i < member.Qualifier.Count; i++)
                {
                    result.Qualifier.Add(MakeNode(member.Qualifier[i]));
                }
                return result;
            }
            if (N is TBoldOLWStrLiteral)
            {
                return new TBoldSqlStrLiteral(N.Position, ((TBoldOLWStrLiteral)N).StrValue);
            }
            if (N is TBoldOLWFloatLiteral)
            {
                return new TBoldSqlFloatLiteral(N.Position, ((TBoldOLWFloatLiteral)N).FloatValue);
            }
            if (N is TBoldOLWIntLiteral)
            {
                return new TBoldSqlIntLiteral(N.Position, ((TBoldOLWIntLiteral)N).IntValue);
            }
            if (N is TBoldOLWEnumLiteral)
            {
                return new TBoldSqlEnumLiteral(N.Position, ((TBoldOLWEnumLiteral)N).Intvalue);
            }
            if (N is TBoldOLWDateLiteral)
            {
                return new TBoldSqlDateLiteral(N.Position, ((TBoldOLWDateLiteral)N).DateValue);
            }
            if (N is TBoldOLWTimeLiteral)
            {
                return new TBoldSqlTimeLiteral(N.Position, ((TBoldOLWTimeLiteral)N).TimeValue);
            }
            if (N is TBoldOLWVariableBinding)
            {
                // Returns the shared binding, not a new node, so this place in the tree holds the
                // same object as the environment list or the loop that bound it.
                return Binding((TBoldOLWVariableBinding)N);
            }
            if (N is TBoldOLWVariableReference)
            {
                return new TBoldSqlVariableReference(N.Position, Binding(((TBoldOLWVariableReference)N).VariableBinding));
            }
            if (N is TBoldOLWTypeNode)
            {
                TBoldOLWTypeNode typeNode = (TBoldOLWTypeNode)N;
                return new TBoldSqlTypeNode(N.Position, typeNode.TypeName, typeNode.TopSortedIndex);
            }
            // Any node type not handled above stops the conversion with an internal error naming
            // this class and the node's type.
            throw new EBoldInternal("%s: no SQL node for %s", new object[] { GetType().Name, N.GetType().Name }, EcoException.EcoExceptionFlags.Default);
        }

        [Browsable(false)]
        public TBoldSqlNode RootNode
        {
            get { return fRootNode; }
        }

        [Browsable(false)]
        public TBoldSqlNodeList SQLVarBindings
        {
            get { return fSQLVarBindings; }
        }
    }
}
