/*
 * Parses OCL text into syntax trees, checks them against a classifier context, and either reports
 * facts about the checked tree or evaluates it against a root element. Every request runs in a
 * child environment of the global one, which holds variables such as true, false and nil, with any
 * external variables pushed on top. SyntacticParse reuses a tree cached for the exact text when no
 * other call is using it. SemanticCheck reruns the semantic pass only when the cached context does
 * not fit. After each call, a cached entry is marked free again, and an uncached one is freed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using Elrevia.Eco.Ocl.ParserCore;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.Services;
using Elrevia.Delphi;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.BoldOcl")]
	public partial class TBoldOclEntry
	{
		/// <summary>
		/// The exact text the tree was parsed from; it is the dictionary key and is copied onto
		/// errors raised for this entry.
		/// </summary>
		public string OclString;
		public TBoldOclVariableBinding SelfVar;
		public IEcoTypeSystem Model;
		public IClassifier Context;
		/// <summary>
		/// Stays true until one semantic pass has succeeded, and while true SemanticCheck never
		/// takes its reuse shortcut.
		/// </summary>
		public bool firstSemanticPass;
		/// <summary>
		/// Set after the first evaluation, so a constant tree is visited only once and later calls
		/// just read its stored result.
		/// </summary>
		public bool EvaluatedOnce;
		/// <summary>
		/// Set only for entries that SyntacticParse put into the dictionary; callers release these
		/// by clearing UsedByOtherEvaluation instead of freeing them.
		/// </summary>
		public bool OwnedByDictionary;
		public TBoldOclNode Ocl;
		/// <summary>
		/// The in-use flag on a shared entry: while it is true, SyntacticParse parses a separate,
		/// unshared tree for the same text rather than hand this one out.
		/// </summary>
		public bool UsedByOtherEvaluation;

		/// <summary>
		/// Called after evaluation of a dictionary-owned entry, so the cached self binding and tree
		/// do not keep the values of the last call.
		/// </summary>
		public void ClearReferencedValues()
		{
			SelfVar.ClearReferencedValues();
			Ocl.ClearReferencedValues();
		}

		/// <summary>
		/// SelfVar is left unset here; SyntacticParse assigns a binding immediately after
		/// construction.
		/// </summary>
		public TBoldOclEntry(string Str, TBoldOclNode OclNode)
		{
			firstSemanticPass = true;
			OclString = Str;
			Ocl = OclNode;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public DelphiClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(EntryClassReference Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(EntryClassReference Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static DelphiClassRef ClassParent(EntryClassReference Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(EntryClassReference Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(EntryClassReference Self, DelphiClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static MemberInfo MethodAddress(EntryClassReference Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(EntryClassReference Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

	}

	[TUnitName("Elrevia.Eco.Internal.BoldOcl")]
	public partial class TBoldOcl : ITypeService, IOclTypeFactory
	{
    protected TBoldSymbolDictionary fSymbolTable;
    protected bool fCanEvaluate;
    /// <summary>
    /// Maps OCL text to its TBoldOclEntry; keys are compared as exact strings, so texts that differ
    /// only in spacing are cached separately.
    /// </summary>
    private Hashtable fOclDictionary;
    private IEcoTypeSystem fModel;
    private TBoldOclEnvironment fGlobalEnv;
    /// <summary>
    /// Per-thread tables, built on first use by OclScannerTable and OclParserTable; being
    /// thread-static, each thread starts with null and builds its own.
    /// </summary>
    [ThreadStatic]
    private static SSLexTable T_OclScannerTable;
    [ThreadStatic]
    private static SSYaccTable T_OclParserTable;


    #region ITypeService Members

    /// <summary>
    /// Empty or whitespace-only text returns the context itself. Variables are added with types
    /// only (false), and the text is not stored in the dictionary, though a free cached entry is
    /// still reused. A result whose OCL type has no UML type gives null, and OCL errors give null
    /// unless reRaise is set.
    /// </summary>
    public IClassifier ExpressionType(string expression, IClassifier context, bool reRaise, IExternalVariableList variableList)
    {
			IClassifier result = null;
			TBoldOclEntry OclEntry = null;
			if (expression.Trim().Length == 0)
			{
				result = context;
			}
			else
			{
				TBoldOclEnvironment Env = new TBoldOclEnvironment(GlobalEnv);
				AddVarsToEnv(Env, variableList, false);
				try
				{
					try
					{
						SemanticCheck(expression, context, false, ref OclEntry, Env);
						// OclEntry can be null only if SyntacticParse returned without setting it,
						// so both checks guard the property reads.
						if (OclEntry != null && OclEntry.Ocl.OclType.HasUmlType())
						{
							result = OclEntry.Ocl.OclType.UMLType;
						}
					}
					catch (EBoldOCLAbort)
					{
						result = null;
						if (reRaise)
							throw;
					}
					catch (EBoldOCLError)
					{
						result = null;
						if (reRaise)
							throw;
					}
				}
				finally
				{
					// Release rule shared with the other queries: a dictionary-owned entry is only
					// marked free for reuse, while a private one is freed here.
					if (OclEntry != null)
					{
						if (OclEntry.OwnedByDictionary)
						{
							OclEntry.UsedByOtherEvaluation = false;
						}
						else
						{
							OclEntry.Free();
							OclEntry = null;
						}
					}
					// The per-call environment holds only this call's external bindings on top of
					// GlobalEnv, so it is discarded after every request.
					Env.Free();
				}
			}
			return result;
    }

    public IClassifier ExpressionType(string expression, IClassifier context, bool reRaise)
    {
			return ExpressionType(expression, context, reRaise, null);
    }

    public IStructuralFeature ExpressionModelInfo(string expression, IClassifier context, bool reRaise)
    {
			return ExpressionModelInfo(expression, context, reRaise, null);
    }

    /// <summary>
    /// Gives the structural feature only when the root node of the checked tree is a member access;
    /// any other root, empty text or a caught error gives null.
    /// </summary>
    public IStructuralFeature ExpressionModelInfo(string expression, IClassifier context, bool reRaise, IExternalVariableList variableList)
    {
			IStructuralFeature result = null;
			TBoldOclEntry OclEntry = null;
			if (expression.Trim().Length == 0)
			{
				result = null;
			}
			else
			{
				TBoldOclEnvironment Env = new TBoldOclEnvironment(GlobalEnv);
				AddVarsToEnv(Env, variableList, false);
				try
				{
					try
					{
						SemanticCheck(expression, context, false, ref OclEntry, Env);
						if (OclEntry != null && OclEntry.Ocl is TBoldOclMember)
						{
							result = ((TBoldOclMember)OclEntry.Ocl).MemberMeta;
						}
					}
					catch (EBoldOCLAbort)
					{
						result = null;
						if (reRaise)
							throw;
					}
					catch (EBoldOCLError)
					{
						result = null;
						if (reRaise)
							throw;
					}
				}
				finally
				{
					if (OclEntry != null)
					{
						if (OclEntry.OwnedByDictionary)
						{
							OclEntry.UsedByOtherEvaluation = false;
						}
						else
						{
							OclEntry.Free();
							OclEntry = null;
						}
					}
					Env.Free();
				}
			}
			return result;
    }

    public bool ExpressionIsReadOnly(string expression, IClassifier context, bool reRaise)
    {
			return ExpressionIsReadOnly(expression, context, reRaise, null);
    }

    /// <summary>
    /// Empty text is treated as writable (false), but a text that fails parsing or checking is
    /// reported as read-only (true) when reRaise is off.
    /// </summary>
    public bool ExpressionIsReadOnly(string expression, IClassifier context, bool reRaise, IExternalVariableList variableList)
    {
			bool result = false;
			TBoldOclEntry OclEntry = null;
			if (expression.Trim().Length == 0)
			{
				result = false;
			}
			else
			{
				TBoldOclEnvironment Env = new TBoldOclEnvironment(GlobalEnv);
				AddVarsToEnv(Env, variableList, false);
				try
				{
					try
					{
						SemanticCheck(expression, context, false, ref OclEntry, Env);
						if (OclEntry != null)
						{
							result = OclEntry.Ocl.IsReadOnly;
						}
					}
					catch (EBoldOCLAbort)
					{
						result = true;
						if (reRaise)
							throw;
					}
					catch (EBoldOCLError)
					{
						result = true;
						if (reRaise)
							throw;
					}
				}
				finally
				{
					if (OclEntry != null)
					{
						if (OclEntry.OwnedByDictionary)
						{
							OclEntry.UsedByOtherEvaluation = false;
						}
						else
						{
							OclEntry.Free();
							OclEntry = null;
						}
					}
					Env.Free();
				}
			}
			return result;
    }

    public IOclOperation[] InstalledOclOperations
    {
      // Reads the operations straight from the symbol table, so it needs fSymbolTable to be set;
      // the constructor does not set it.
      get { return SymbolTable.GetOperations(); }
    }

    public void InstallOperation(IOclOperation operation)
    {
			SymbolTable.Add(operation);
    }

    #endregion

    #region IOclTypeFactory Members

    /// <summary>
    /// Each call wraps the classifier in a new TOclType, so repeated calls give distinct instances.
    /// </summary>
    public IOclType TypeForClassifier(IClassifier classifier)
    {
			return new TOclType(classifier);
    }

    public IOclType TypeType
    {
      get { return TOclType.TypeType(); }
    }

    #endregion

    /// <summary>
    /// The true, false and timeStampNow constants are owned by their global bindings. timeStampNow
    /// holds int.MaxValue as an Integer constant, while nil has no value and is typed as the
    /// model's NullType.
    /// </summary>
    protected void InstallVariables()
		{
			IDataType BooleanType = (IDataType)fSymbolTable.Help.BooleanType.UMLType;
			IDataType IntegerType = (IDataType)fSymbolTable.Help.IntegerType.UMLType;
			IElement TrueValue = new Elrevia.Eco.ObjectRepresentation.Impl.PrimitiveConstantImpl(BooleanType, TBoxedBoolean.Box(true));
			DefineVariable("true", TrueValue, BooleanType, true);
			IElement FalseValue = new Elrevia.Eco.ObjectRepresentation.Impl.PrimitiveConstantImpl(BooleanType, TBoxedBoolean.Box(false));
			DefineVariable("false", FalseValue, BooleanType, true);
			IElement TimeStampNow = new Elrevia.Eco.ObjectRepresentation.Impl.PrimitiveConstantImpl(IntegerType, TBoxedInteger.Box(int.MaxValue));
			DefineVariable("timeStampNow", TimeStampNow, IntegerType, true);
			DefineVariable("nil", null, fModel.PredefinedTypes.NullType, false);
		}

    
		/// <summary>
		/// Parses the text into a syntax tree, or takes the tree the dictionary keeps for it when no
		/// other evaluation is using that one. With StoreInDictionary a newly parsed text is kept.
		/// A malformed text raises an abort carrying the position of the fault.
		/// </summary>
		protected void SyntacticParse(string Ocl, bool StoreInDictionary, ref TBoldOclEntry ResultEntry, IClassifier Context)
		{
			TBoldOclEntry Entry = (TBoldOclEntry)fOclDictionary[Ocl];
			// A cached entry is handed out only when it is free, and it is marked busy at once, so
			// two nested evaluations of one text never share a tree.
			if ((Entry != null) && !Entry.UsedByOtherEvaluation)
			{
				Entry.UsedByOtherEvaluation = true;
				ResultEntry = Entry;
				return;
			}
			BoldOclStackElement Root;
			try
			{
				Root = new SSYacc(OclScannerTable(), OclParserTable(), new TBoldOclParserCoreBackend(fModel)).Parse(Ocl);
			}
			catch (SSException E)
			{
				// InvalidCharacter and the two bracket and quote kinds take their messages from
				// BoldOclError. Incomplete text and every other kind use BoldOclConst; the scanner
				// offset and lexeme become the message arguments.
				System.Type Unit = typeof(Units.BoldOclError);
				string Key = "Elrevia.Eco.Internal.BoldOclError:boeInvalidCharacter";
				if (E.Kind == SSErrorKind.UnterminatedQuote)
					Key = "Elrevia.Eco.Internal.BoldOclError:boeUnterminatedQuote";
				else if (E.Kind == SSErrorKind.UnmatchedParenthesis)
					Key = "Elrevia.Eco.Internal.BoldOclError:boeUnmatchedParentesis";
				else if (E.Kind != SSErrorKind.InvalidCharacter)
				{
					Unit = typeof(Units.BoldOclConst);
					Key = (E.Kind == SSErrorKind.Incomplete) ? "Elrevia.Eco.Internal.BoldOclConst:sExpressionNotComplete" : "Elrevia.Eco.Internal.BoldOclConst:sOclSyntaxError";
				}
				throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(Unit, Key), new object[]{E.Offset, E.Lexeme}, EBoldOCLError.ErrorFlags.normal);
			}
			ResultEntry = new TBoldOclEntry(Ocl, (TBoldOclNode)Root.Node);
			ResultEntry.SelfVar = new TBoldOclVariableBinding();
			// A tree parsed because the cached one was busy is not stored and not owned, so the
			// caller frees it afterwards and the cached entry stays in place.
			if (StoreInDictionary && (Entry == null))
			{
				ResultEntry.OwnedByDictionary = true;
				// The new entry is marked busy right away because the current caller is about to
				// use it.
				ResultEntry.UsedByOtherEvaluation = true;
				fOclDictionary[Ocl] = ResultEntry;
			}
		}

		protected TBoldOclNode SemanticCheck(string Ocl, IClassifier Context, bool StoreInDictionary, ref TBoldOclEntry ResultEntry, TBoldOclEnvironment Env)
		{
			int EnvStartSize;
			TBoldOclSemanticsVisitor X;
			TBoldOclNode result;
			try
			{
				SyntacticParse(Ocl, StoreInDictionary, ref ResultEntry, Context);
				if (ResultEntry == null)
				{
					result = null;
				}
				else
				{
					// The earlier check is reused when the new context conforms to the one the
					// tree was checked for, for example a subclass context reusing a tree checked
					// for its superclass, or when the tree is constant.
					if (((!ResultEntry.firstSemanticPass && (Context != null) && (ResultEntry.Context != null)) && Context.EcoClassifier.ConformsTo(ResultEntry.Context)) || ((ResultEntry.Ocl != null) && ResultEntry.Ocl.IsConstant))
					{
						result = ResultEntry.Ocl;
					}
					else
					{
						ResultEntry.Context = Context;
						ResultEntry.Model = fModel;
						// Records the binding count so the finally block can detect bindings left
						// pushed by the visitor.
						EnvStartSize = Env.Count;
						// The old self binding is replaced by a new one, typed by the context or
						// by AnyType when there is no context.
						ResultEntry.SelfVar.Free();
						ResultEntry.SelfVar = new TBoldOclVariableBinding();
						ResultEntry.SelfVar.VariableName = "self";
						if (ResultEntry.Context != null)
						{
							ResultEntry.SelfVar.OclType = new TOclType(ResultEntry.Context);
						}
						else
						{
							ResultEntry.SelfVar.OclType = TOclType.AnyType();
						}
						Env.pushBinding(ResultEntry.SelfVar);
						// The last argument is true only when this instance is a
						// TBoldOclPsService.
						X = new TBoldOclSemanticsVisitor(SymbolTable.Help, SymbolTable, Env, this is TBoldOclPsService);
						try
						{
							// Traverse returns the checked tree, which may be a different node, so
							// the entry keeps the returned one.
							ResultEntry.Ocl = X.Traverse(ResultEntry.Ocl);
						}
						catch (EBoldOCLAbort E)
						{
							E.OCL = ResultEntry.OclString;
							// Clearing the context on failure means a later call cannot take the
							// conformance shortcut onto a tree whose check failed.
							ResultEntry.Context = null;
							throw;
						}
						catch (EBoldOCLError E)
						{
							E.OCL = ResultEntry.OclString;
							ResultEntry.Context = null;
							throw;
						}
						catch (Exception E)
						{
							ResultEntry.Context = null;
							throw new EBoldOCLAbort("%d: %s", new object[]{
							-1,
							E.ToString()}, EBoldOCLError.ErrorFlags.efDoNotAddPos);
						}
						finally
						{
							X.Free();
							Env.popBinding();
							// The self binding has just been popped, so any difference from the
							// start count means the visitor left bindings behind; the error
							// reports both counts.
							if (EnvStartSize != Env.Count)
							{
								throw new EBoldOCLInternalError(Elrevia.Delphi.Units.System.LoadResString(typeof(Units.BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeEnvSizeError"), new object[]{
							0,
							EnvStartSize,
							Env.Count}, EBoldOCLError.ErrorFlags.efDoNotAddPos);
							}
						}
						ResultEntry.firstSemanticPass = false;
						result = ResultEntry.Ocl;
					}
				}
			}
			catch (EBoldOCLAbort E)
			{
				// Both outer handlers attach the full text and call FixError before rethrowing, so
				// parse errors and check errors reach callers in the same form.
				E.OCL = Ocl;
				E.FixError();
				throw;
			}
			catch (EBoldOCLError E)
			{
				E.OCL = Ocl;
				E.FixError();
				throw;
			}
			return result;
		}

		/// <summary>
		/// Pushes one binding per external variable in list order; values are bound only when
		/// Initializevalues is true, as it is for evaluation. A variable without StaticUmlType
		/// raises an error naming it, and bindings already pushed stay in Env for the caller to
		/// free.
		/// </summary>
		protected void AddVarsToEnv(TBoldOclEnvironment Env, IExternalVariableList VariableList, bool Initializevalues)
		{
			if (VariableList != null)
			{
				int ix98 = VariableList.Count - 1;
				for (int I = 0; I <= ix98; I++)
				{
					TBoldOclExternalVariableBinding v = new TBoldOclExternalVariableBinding();
					IExternalVariable g = VariableList[I];
					v.Variable = g;
					v.VariableName = g.Name;
					if (Initializevalues)
					{
						v.SetReferenceElement(g.Element);
					}
					IClassifier r = g.StaticUmlType;
					if (r == null)
					{
						throw new EBoldOCLError(Elrevia.Delphi.Units.System.LoadResString(typeof(Units.BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sVariablelacksType"), new object[]{
						g.Name}, EBoldOCLError.ErrorFlags.efDoNotAddPos);
					}
					v.OclType = new TOclType(r);
					Env.pushBinding(v);
				}
			}
		}

		protected TBoldOclEnvironment GlobalEnv
		{
			get
			{
				return fGlobalEnv;
			}
		}

		private static SSLexTable OclScannerTable()
		{
			if (T_OclScannerTable == null)
			{
				T_OclScannerTable = new BoldOclLexTable();
			}
			return T_OclScannerTable;
		}

		private static SSYaccTable OclParserTable()
		{
			if (T_OclParserTable == null)
			{
				T_OclParserTable = new BoldOclYaccTable();
			}
			return T_OclParserTable;
		}

		/// <summary>
		/// The global environment is not created here; DefineVariable creates it on first use.
		/// </summary>
		public TBoldOcl(IEcoTypeSystem Model)
		{
			fModel = Model;
			fOclDictionary = new Hashtable();
			fCanEvaluate = true;
		}

        [Browsable(false)]
        public TBoldSymbolDictionary SymbolTable
        {
            get
            {
                return fSymbolTable;
            }
        }

        /// <summary>
        /// Redefining an existing name updates its binding in place instead of pushing a second
        /// one. The type comes from VariableType, otherwise from the value's UmlType, and is
        /// otherwise left unchanged. OwnValue decides whether the binding owns the element.
        /// </summary>
        public void DefineVariable(string VariableName, IElement VarValue, IClassifier VariableType, bool OwnValue)
        {
            if (GlobalEnv == null)
            {
                fGlobalEnv = new TBoldOclEnvironment(null);
			}
			TBoldOclVariableBinding vb = GlobalEnv.Lookup(VariableName);
			if (vb == null)
			{
				vb = new TBoldOclVariableBinding();
				vb.VariableName = VariableName;
				GlobalEnv.pushBinding(vb);
			}
			if (VariableType != null)
				vb.OclType = new TOclType(VariableType);
			else if (VarValue != null)
				vb.OclType = new TOclType(VarValue.UmlType);
			if (VarValue == null)
				vb.SetReferenceElement(null);
			else if (OwnValue)
				vb.SetOwnedElement(VarValue);
			else
				vb.SetReferenceElement(VarValue);
        }

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public DelphiClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(BoldOclFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(BoldOclFactory Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static DelphiClassRef ClassParent(BoldOclFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(BoldOclFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(BoldOclFactory Self, DelphiClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static MemberInfo MethodAddress(BoldOclFactory Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(BoldOclFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		protected IElement InternalEvaluate(string Ocl, IElement RootElement, IClassifier Context, SubscriberPair SubscriberBlock, IExternalVariableList VariableList)
		{
			TBoldOclEnvironment EvalEnv;
			TBoldOclEvaluatorVisitor V;
			IElement Evalresult;
			IClassifier TypeContext;
			TBoldOclEntry OclEntry = null;
			EvalEnv = null;
			// Fails before anything is logged or counted when this instance has been made unfit
			// for evaluation.
			if (!fCanEvaluate)
			{
				throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(typeof(Units.BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sEvaluatorUnfitForEvaluation"));
			}
			Units.BoldOcl.BoldOclLog(Ocl);
			try
			{
				Units.BoldOcl.OclCounter = 1 + Units.BoldOcl.OclCounter;
				// The type context is chosen in this order: the explicit Context, then the root
				// element's type, then null, which lets self be typed as AnyType.
				if (Context != null)
				{
					TypeContext = Context;
				}
				else if (RootElement != null)
				{
					// An empty list has no element to take a type from, so the type comes from the
					// structural feature the list property belongs to; a list of no member (an
					// OCL-PS result) gives its own type.
					if ((RootElement.ContentType == ContentType.ObjectList) && (((IObjectContainer)RootElement).Count == 0) && ((RootElement as IProperty)?.StructuralFeature != null))
					{
						TypeContext = ((IProperty)RootElement).StructuralFeature.Type_;
					}
					else
					{
						TypeContext = RootElement.UmlType;
					}
				}
				else
				{
					TypeContext = null;
				}
				try
				{
					EvalEnv = new TBoldOclEnvironment(GlobalEnv);
					AddVarsToEnv(EvalEnv, VariableList, true);
					// The tree is cached in the dictionary only when no external variables are
					// given.
					SemanticCheck(Ocl, TypeContext, ( VariableList == null), ref OclEntry, EvalEnv);
					// A non-constant tree is always revisited with self bound to RootElement; a
					// constant tree is visited on the first evaluation only.
					if (!OclEntry.Ocl.IsConstant || !OclEntry.EvaluatedOnce)
					{
						OclEntry.SelfVar.SetReferenceElement(RootElement);
						V = new TBoldOclEvaluatorVisitor(SubscriberBlock, SymbolTable.Help);
						try
						{
							OclEntry.Ocl.AcceptVisitor(V);
						}
						finally
						{
							V.Free();
						}
						OclEntry.EvaluatedOnce = true;
					}
					// The result is read from the root node before the finally block clears or
					// frees the entry.
					Evalresult = OclEntry.Ocl.GetResult();
				}
				catch (EBoldOCLAbort E0)
				{
					E0.OCL = Ocl;
					E0.FixError();
					throw;
				}
				catch (EBoldOCLError E1)
				{
					E1.OCL = Ocl;
					E1.FixError();
					throw;
				}
			}
			finally
			{
				EvalEnv.Free();
				if (OclEntry != null)
				{
					// Cached entries drop the values bound during this call and become free for
					// the next evaluation; uncached ones are freed.
					if (OclEntry.OwnedByDictionary)
					{
						OclEntry.ClearReferencedValues();
						OclEntry.UsedByOtherEvaluation = false;
					}
					else
					{
						OclEntry.Free();
						OclEntry = null;
					}
				}
			}
			return Evalresult;
		}
	}

	/// <summary>The class reference of TBoldOcl.</summary>
	public class BoldOclFactory : Elrevia.Delphi.DelphiClassRef
	{
		public BoldOclFactory() : base(typeof(TBoldOcl)) { }
	}

	/// <summary>The class reference of TBoldOclEntry.</summary>
	public class EntryClassReference : Elrevia.Delphi.DelphiClassRef
	{
		public EntryClassReference() : base(typeof(TBoldOclEntry)) { }
	}
}
