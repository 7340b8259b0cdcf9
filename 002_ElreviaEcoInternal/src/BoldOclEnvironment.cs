// Node kinds of the OCL syntax tree beside those in BoldOclNodes.cs, which the parser backend
// makes and the semantic checker and evaluator visit; the variable environment of a check or
// evaluation; and the dictionary of installed OCL operations.
namespace Elrevia.Eco.Internal
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Elrevia.Delphi;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Ocl.Support;
	using Elrevia.Eco.Subscription;

	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public class TBoldOclMomentLiteral : TBoldOclLiteral
	{
		public override void AcceptVisitor(TBoldOclVisitor V)
		{
			V.VisitTBoldOclMomentLiteral(this);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public class TBoldOclDateLiteral : TBoldOclMomentLiteral
	{
		public DateTime DateValue;

		public override void AcceptVisitor(TBoldOclVisitor V)
		{
			V.VisitTBoldOclDateLiteral(this);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public class TBoldOclTimeLiteral : TBoldOclMomentLiteral
	{
		public TimeSpan TimeValue;

		public override void AcceptVisitor(TBoldOclVisitor V)
		{
			V.VisitTBoldOclTimeLiteral(this);
		}
	}

	/// <summary>
	/// A name standing alone; the semantic checker reads it as a type, a variable or a member of
	/// the implicit variable.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public class TBoldOclTypeNode : TBoldOclNode
	{
		public string typeName;

		public override void AcceptVisitor(TBoldOclVisitor V)
		{
			V.VisitTBoldOclTypeNode(this);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public class TBoldOclVariableReference : TBoldOclNode
	{
		public string VariableName;
		public TBoldOclVariableBinding VariableBinding;

		public override void AcceptVisitor(TBoldOclVisitor V)
		{
			V.VisitTBoldOclVariableReference(this);
		}
	}

	/// <summary>
	/// "let variable = value in body": Args[0] is the body, visited as an operation; the value is
	/// bound to variableBinding before the body is checked or evaluated.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public class TBoldOclLetOperation : TBoldOclOperation
	{
		public TBoldOclVariableBinding variableBinding;
		public TBoldOclNode variableValue;

		public override void ClearReferencedValues()
		{
			base.ClearReferencedValues();
			if (variableBinding != null)
			{
				variableBinding.ClearReferencedValues();
			}
			if (variableValue != null)
			{
				variableValue.ClearReferencedValues();
			}
		}
	}

	/// <summary>A binding of a variable the caller hands in; subscribers follow the variable.</summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public class TBoldOclExternalVariableBinding : TBoldOclVariableBinding
	{
		public IExternalVariable Variable;

		public override void Subscribe(ISubscriber Subscriber)
		{
			Variable.Subscribe(Subscriber);
		}
	}

	/// <summary>
	/// The variables in scope: a stack of bindings over an outer environment (the global
	/// variables). The innermost binding is the implicit variable that a bare member name is read
	/// against.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
	public class TBoldOclEnvironment
	{
		private readonly TBoldOclEnvironment fOuter;
		private readonly List<TBoldOclVariableBinding> fBindings = new List<TBoldOclVariableBinding>();
		private int fGenSymCounter;

		public TBoldOclEnvironment(TBoldOclEnvironment Outer)
		{
			fOuter = Outer;
		}

		public int Count
		{
			get { return fBindings.Count; }
		}

		public void pushBinding(TBoldOclVariableBinding Binding)
		{
			fBindings.Add(Binding);
		}

		public TBoldOclVariableBinding popBinding()
		{
			TBoldOclVariableBinding result = fBindings[fBindings.Count - 1];
			fBindings.RemoveAt(fBindings.Count - 1);
			return result;
		}

		/// <summary>The innermost binding of that name here or outside; null if there is none.</summary>
		public TBoldOclVariableBinding Lookup(string Name)
		{
			for (int i = fBindings.Count - 1; i >= 0; i--)
			{
				if (fBindings[i].VariableName == Name)
				{
					return fBindings[i];
				}
			}
			return (fOuter != null) ? fOuter.Lookup(Name) : null;
		}

		public TBoldOclVariableBinding CurrentImplicitVariable()
		{
			if (fBindings.Count > 0)
			{
				return fBindings[fBindings.Count - 1];
			}
			return (fOuter != null) ? fOuter.CurrentImplicitVariable() : null;
		}

		/// <summary>A name for a loop variable the text leaves unnamed; it cannot be written in OCL.</summary>
		public string MakeGenSymName()
		{
			fGenSymCounter++;
			return "$loop" + fGenSymCounter;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
	}

	/// <summary>
	/// The installed OCL operations by name (names compare without case, as the programs write
	/// "Select", "select" and "orderby" alike); each operation is initialized with the symbol help
	/// when it is added.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOcl")]
	public class TBoldSymbolDictionary
	{
		private readonly TBoldOclSymbolHelp fHelp;
		private readonly List<IOclOperation> fOperations = new List<IOclOperation>();
		private readonly Dictionary<string, List<IOclOperation>> fByName = new Dictionary<string, List<IOclOperation>>(StringComparer.OrdinalIgnoreCase);

		public TBoldSymbolDictionary(TBoldOclSymbolHelp Help)
		{
			fHelp = Help;
		}

		public TBoldOclSymbolHelp Help
		{
			get { return fHelp; }
		}

		public void Add(IOclOperation Operation)
		{
			Operation.Initialize(fHelp);
			List<IOclOperation> list;
			if (!fByName.TryGetValue(Operation.Name, out list))
			{
				list = new List<IOclOperation>();
				fByName.Add(Operation.Name, list);
			}
			list.Add(Operation);
			fOperations.Add(Operation);
		}

		/// <summary>The overloads of a name; null when none is installed.</summary>
		public IOclOperation[] GetSymbols(string Name)
		{
			List<IOclOperation> list;
			return fByName.TryGetValue(Name, out list) ? list.ToArray() : null;
		}

		public IOclOperation[] GetOperations()
		{
			return fOperations.ToArray();
		}
	}
}
