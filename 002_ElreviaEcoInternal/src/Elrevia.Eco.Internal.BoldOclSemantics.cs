/*
 * Type-checks an OCL syntax tree. It visits each node, sets its OclType and IsConstant flag,
 * resolves operation overloads against the symbol table, and rewrites nodes where the expression
 * needs another shape. Traverse and TraverseList drive the walk. For each node they strip any list
 * coercion wrapper left from an earlier pass, hand down the ReSubscribe flag, call AcceptVisitor,
 * and then put replacementNode in the node's place if the visit set it. Operation and iteration
 * visits follow one order: resolve the symbol, traverse the arguments, check argument types,
 * replace enum literals, add list coercions, deduce the result type, and run the symbol's own
 * semantic check. Loop and let variables are pushed onto the environment fEnv and popped in
 * finally blocks.
 */
namespace Elrevia.Eco.Internal {
  using Elrevia.Eco.Ocl.Support;
  using Elrevia.Delphi;
  using System;
  using System.Globalization;
  using Elrevia.Eco.UmlRt;
  using Elrevia.Eco.Internal.Units;
  using Elrevia.Eco.Support;
  using Elrevia.Eco.Ocl.Support;
  using System.Collections;
  using System.Collections.Specialized;
  
  /// <summary>
  /// A visit hands back a rewritten node through the replacementNode field. Examples are a member
  /// turned into a variable reference or a dot-notation operation, a type name turned into a
  /// member, and an operation on a list turned into a Collect. Traverse and TraverseList take the
  /// field right after AcceptVisitor returns.
  /// </summary>
  [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldOclSemantics")]
  public class TBoldOclSemanticsVisitor : TBoldOclVisitor {
    
    // Construction
    public TBoldOclSemanticsVisitor(TBoldOclSymbolHelp Help, TBoldSymbolDictionary SymTab, TBoldOclEnvironment Env, bool OnlyPersistent) {
      // Help supplies the model and the built-in types, and Env holds the variable bindings.
      // OnlyPersistent makes member and type visits reject derived members, transient members and
      // transient classes.
      fHelp = Help;
      fEnv = Env;
      SymbolTable = SymTab;
      fOnlyAllowPersistentSubset = OnlyPersistent;
    }
    
    // Methods
    public void AddListCoercionOnArgs(TBoldOclOperation N) {
      // var
      int i;
      TBoldOclListCoercion LC;
      
      // Wraps each argument whose NeedsListCoercion flag was set by CheckArgumentType or
      // DeduceBoldType in a coercion node typed as the collection of the argument's type. The flag
      // stays on the child. Traverse and TraverseList unwrap such a node on a later visit and
      // clear the flag, so coercion is decided afresh each time.
      for (i = 0; i <= (N.Args.Count() - 1); i++) {
        if (N.Args[i].NeedsListCoercion) {
          LC = new TBoldOclListCoercion();
          LC.Child = N.Args[i];
          LC.OclType = N.Args[i].OclType.CollectionType;
          N.Args[i] = LC;
        } // if
      } // for
    }
    
    /// <summary>
    /// Grades how well ActArg fits FormArg: PerfectMatch for identical types, Conforms for a
    /// conforming type, DoesntConform otherwise. When Force is true, a mismatch throws instead of
    /// returning DoesntConform. AllowImplicitCollect lets a list pass when its element type
    /// conforms; VisitTBoldOclOperation uses this on the source so it can later rewrite the call
    /// into a Collect.
    /// </summary>
    public ArgumentConformanceStatus CheckArgumentType(TBoldOclNode ActArg, IOclType FormArg, bool Force, [System.Runtime.InteropServices.DefaultParameterValue(false)]  bool AllowImplicitCollect, [System.Runtime.InteropServices.DefaultParameterValue(((Elrevia.Eco.UmlRt.IClassifier)(null)))]  Elrevia.Eco.UmlRt.IClassifier TypeTestValue) {
      ArgumentConformanceStatus result;
      
      // Writes an error if ActArg does not conform to formarg, if Force is true
      // Return a value indicating how well, if at all, the actual argument matches the formal argument
      
      // first we check if the argument is a special case (any, etc) and if so choose a good match
      
      if ((!FormArg.IsSameType(TOclType.AnyType())) && ((!FormArg.IsSameType(TOclType.TypeType())) || (!ActArg.IsTypeNode))) {
        // This block is skipped when the formal is Any, or when the formal is the type type and
        // the actual is a type node. Such arguments go straight to grading below. A TypeTestValue
        // that is the formal's own classifier counts as a perfect match.
        if ((TypeTestValue != null) && ((object)TypeTestValue == (object)FormArg.UMLType)) {
          return ArgumentConformanceStatus.PerfectMatch;
        }
        // normal case, check if actual types is conformant
        if (!ActArg.OclType.ConformsTo(FormArg)) {
          // Example: an actual Sequence of Person against a formal Person passes here only with
          // AllowImplicitCollect, because the element type Person conforms.
          if ((!AllowImplicitCollect) || (!ActArg.OclType.IsListType()) || (!ActArg.OclType.ElementType.ConformsTo(FormArg))) {
            if (Force) {
              throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeNoConform"), new System.Object[] {
                        ActArg.Position,
                        ActArg.OclType.Name(),
                        FormArg.Name()}, EBoldOCLError.ErrorFlags.normal);
            }           
            // Without Force, callers such as the overload search in VisitTBoldOclOperation just
            // drop this candidate.
            return ArgumentConformanceStatus.DoesntConform;
          }
        }
      }
      
      // Exceptions have been handled, now check which quality the match is
      if (FormArg.IsSameType(ActArg.OclType)) {         
        result = ArgumentConformanceStatus.PerfectMatch;
      } else {
        // A list let through by AllowImplicitCollect and an argument checked against an Any formal
        // also end up here, graded as Conforms unless the types are identical.
        result = ArgumentConformanceStatus.Conforms;
      }
      
      // set conversion if actualargs is not list, we should auto set list on outer
      // operations up in the stack after we have performed type deduce...
      if ((!ActArg.OclType.IsListType()) && (FormArg.IsListType())) {
        // This only records the need for coercion. AddListCoercionOnArgs does the wrapping after
        // the overload has been chosen.
        ActArg.NeedsListCoercion = true;
      }
      
      return result;
    }
    
    /// <summary>
    /// Replaces untyped named enum literals with typed literals of the enumeration that the
    /// matching formal parameter expects. The formal must be an enum type that has a UML type.
    /// </summary>
    public void ReplaceEnumLiterals(TBoldOclNodeList Args, IOclOperation Op) {
      // var
      int i;
      int j;
      int k;
      TBoldOclTypedEnumLiteral T;
      IOclNamedEnumLiteral N;
      IEnumerationType E;
      IOclType Formal;

      // The guard keeps a call with no arguments from reading any formal parameter.
      if (0 <= Args.Count() - 1){
        i = 0;
        for(j = 0; j <= Args.Count() - 1; j++) {
          Formal = Op.FormalParameters[i];
          if (Formal.IsEnumType() && Formal.HasUmlType() && (Args[j] is IOclNamedEnumLiteral)) { // check for is first so we find out if it already been converted
            N = (IOclNamedEnumLiteral)Args[j];
            E = (IEnumerationType)Formal.UMLType;
            T = null;
            // T stays null when no literal of the enumeration has the given name.
            for (k = 0; k < ((System.Collections.ICollection) E.Literals).Count; ++k) {
              if (BoldUtils.AnsiSameText(E.Literals[k].Name, N.Name))
              {
                T = new TBoldOclTypedEnumLiteral();
                T.EnumType = E;
                T.EnumValue = E.Literals[k];
                Args[j] = T;
                break;
              } // if the same
            } // for every possible enum literal
            // The name belongs to no literal of the expected enumeration, so analysis fails rather
            // than keeping the untyped literal.
            if (T == null) {
              throw new EBoldOCLError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeInvalidEnumName"), new object[] {
                        (-1),
                        "OclSortDirection",
                        N.Name}, EBoldOCLError.ErrorFlags.normal);
            } // if
          } // if is enum literal (ie extra construct to resolve ambigous enums
          // The formal index wraps back by RepeatParameters. Example: with three formals and
          // RepeatParameters 2, the indexes run 0,1,2,1,2,1,2, so the last two formals repeat for
          // extra arguments.
          i++;
          if (i >= Op.FormalParameters.Length) {
            i -= Op.RepeatParameters;
          }
        } // for j all args
      } // if some args
    }
    
    /// <summary>
    /// Args include the source as Args[0], so they are counted against the full formal list. An
    /// exact count passes, and so does any count whose difference from the formal count is a
    /// multiple of RepeatParameters. Example: with 3 formals and RepeatParameters 2, the counts 3,
    /// 5 and 7 pass, and so does 1, because -2 % 2 is 0 in C#. When RepeatParameters is 0, the
    /// &amp;&amp; stops the remainder from ever being computed.
    /// </summary>
    public bool CheckParamCount(IOclOperation Op, TBoldOclOperation N) {
      // var
      int Count;
      bool TestOne;
      bool TestTwo;
      bool result;
      
      // Null FormalParameters counts as zero parameters.
      Count = (Op.FormalParameters != null) ? Op.FormalParameters.Length : 0;
      TestOne = N.Args.Count() == Count;
      // check if we might have left out some repeated parameters
      if ((Op.RepeatParameters > 0) && ((N.Args.Count() - Count ) % Op.RepeatParameters == 0)) {
        TestTwo = true;
      } else {
        TestTwo = false;
      }
      result = TestOne || TestTwo;
      return result;
    }
    
    /// <summary>
    /// Sets N.OclType according to the symbol's DeduceMethod. Args[0] is the source, and Args[1]
    /// and Args[2] are the first and second parameters. It then rejects source-modifying operations
    /// on non-members or on derived members. Finally it fails if no type, or only Any, came out.
    /// </summary>
    public void DeduceBoldType(TBoldOclOperation N) {

      // var
      int Index;      
      int j;
      StringCollection list;
      string str;
      bool fix;
      IOclType Arg;
      IOclType Par;
      int LoopIndex;
      
      // deduce result type
      switch (N.Symbol.DeduceMethod) {
        // Cases that cannot form a type leave N.OclType as it was, and the check at the end
        // reports it.
        case OclResultTypeDeduceMethod.ExplicitType:
          N.OclType = N.Symbol.ResultType;
          break;
        case OclResultTypeDeduceMethod.TypeOfSource: // same as src
          N.OclType = N.Args[0].OclType;
          break;
        case OclResultTypeDeduceMethod.TypeOfFirstParam: // same as arg1
          N.OclType = N.Args[1].OclType;
          break;
        case OclResultTypeDeduceMethod.TypeOfSecondParam: // same as arg2 
          N.OclType = N.Args[2].OclType;
          break;
        // The Source-as cases and FirstParamAsSequence convert a list type directly and lift a
        // single value to its collection type first. Example: an Integer source under SourceAsSet
        // gives the set type of the Integer collection.
        case OclResultTypeDeduceMethod.SourceAsBag: // bag of srcelem 
          if (N.Args[0].OclType.IsListType()) {
            N.OclType = N.Args[0].OclType.BagType();
          } else {
            N.OclType = N.Args[0].OclType.CollectionType.BagType();
          }
          break;
        case OclResultTypeDeduceMethod.SourceAsSet: // set of srcelem
          if (N.Args[0].OclType.IsListType()) {
            N.OclType = N.Args[0].OclType.SetType();
          } else {
            N.OclType = N.Args[0].OclType.CollectionType.SetType();
          }
          break;
        case OclResultTypeDeduceMethod.SourceAsSequence: // sequence of srcelem
          if (N.Args[0].OclType.IsListType()) {
            N.OclType = N.Args[0].OclType.SequenceType();
          } else {
            N.OclType = N.Args[0].OclType.CollectionType.SequenceType();
          } 
          break;
        case OclResultTypeDeduceMethod.SourceAsOrderedSet: // orderedsetof
          if (N.Args[0].OclType.IsListType()) {
            N.OclType = N.Args[0].OclType.OrderedSetType();
          } else {
            N.OclType = N.Args[0].OclType.CollectionType.OrderedSetType();
          } 
          break;
        case OclResultTypeDeduceMethod.FirstParamAsSequence: // basews
          if (N.Args[1].OclType.IsListType()) {
            N.OclType = N.Args[1].OclType.SequenceType();
          } else {
            N.OclType = N.Args[1].OclType.CollectionType.SequenceType();
          } 
          break;
        // Used for operations that return one element of their source, so the source has to be a
        // list.
        case OclResultTypeDeduceMethod.ListElementTypeOfSource: // elem of arg, for copyarg1elem
          if (!N.Args[0].OclType.IsListType()) {            
            throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeNonListArgumentToCopyArg1Elem"), new object[] {
                        N.Position}, EBoldOCLError.ErrorFlags.normal);
          }
          N.OclType = N.Args[0].OclType.ElementType;
          break;
        // Only iterations carry a loop variable; any other node here is an internal error.
        case OclResultTypeDeduceMethod.LoopVariableType: // elem of iterattor var 
          if (!(N is TBoldOclIteration)) {
            throw new EBoldOCLInternalError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeOperationWithLoopVar"), new object[] {
                        N.Position,
                        N.Symbol.Name}, EBoldOCLError.ErrorFlags.normal);              
          }
          N.OclType = ((TBoldOclIteration)N).LoopVar.OclType;
          break;
        case OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam: // plus but maintain Arg1
        case OclResultTypeDeduceMethod.LeastCommonType_FirstAndSecondParam: // plus but maintain Arg2, no case should fall through to here...
          if (N.Symbol.DeduceMethod == OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam) {
            LoopIndex = 0;
          } else {
            LoopIndex = 1;
          }
          // LoopIndex picks the left operand and j the right: (0,1) for source and first
          // parameter, or (1,2) for first and second parameter.
          j = LoopIndex + 1;
          Arg = N.Args[LoopIndex].OclType;
          Par = N.Args[j].OclType;
          fix = false;
          
          // When either side is a list, the element types are compared and the non-list side is
          // flagged for coercion. fix then lifts the result back to a collection. Example:
          // Sequence of Integer plus Integer compares Integer with Integer, flags the right side,
          // and yields the Integer collection type.
          if (Arg.IsListType()) {
            Arg = Arg.ElementType;
            if (Par.IsListType()) {
              Par = Par.ElementType;
            } else {
              N.Args[j].NeedsListCoercion = true;
            }
            fix = true;
          } else if (Par.IsListType()) { // and Arg is not at this stage
            N.Args[LoopIndex].NeedsListCoercion = true;
            Par = Par.ElementType;
            fix = true;
          }
          
          // The numeric types are tried narrowest first, so two Integers stay Integer instead of
          // widening to Int64 or Real. Other pairs use LeastCommonType.
          if (Arg.ConformsTo(fHelp.IntegerType) && Par.ConformsTo(fHelp.IntegerType)) {
            N.OclType = fHelp.IntegerType;
          } else if (Arg.ConformsTo(fHelp.Int64Type) && Par.ConformsTo(fHelp.Int64Type)) {
            N.OclType = fHelp.Int64Type;
          } else if (Arg.ConformsTo(fHelp.RealType) && Par.ConformsTo(fHelp.RealType)) {
            N.OclType = fHelp.RealType;
          } else {
            N.OclType = Arg.LeastCommonType(Par);
          }
          
          // A least common type without a UML type means the two operands share no common
          // superclass.
          if (!N.OclType.HasUmlType()) {
            throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeNoCommonSuperClass"), new object[] {
                        N.Position,
                        Arg.Name(),
                        Par.Name()}, EBoldOCLError.ErrorFlags.normal);
          }
          
          if (fix) {
            N.OclType = N.OclType.CollectionType;
          }
          
          break;
        case OclResultTypeDeduceMethod.MetaType:
          // The resulting type comes from the classifier value of the first parameter, not from
          // its OclType.
          N.OclType = new TOclType(N.Args[1].ClassifierValue);
          break;
        case OclResultTypeDeduceMethod.ObjectListFromSourceType: // a collection of arg1 type, possibly consts
          // Without a classifier value on the source, OclType is left unset, and the final check
          // reports the failure.
          if (N.Args[0].ClassifierValue != null){
            N.OclType = new TOclType(N.Args[0].ClassifierValue.CollectionType);
          }          
          break;
        case OclResultTypeDeduceMethod.ObjectFromSourceType: // type of arg[0], if it's a class
          // ObjectFromSourceType needs the source's classifier to be a class. Any other kind of
          // classifier leaves OclType unset.
          if ((N.Args[0].ClassifierValue != null) && (N.Args[0].ClassifierValue is IClass)) {
            N.OclType = new TOclType(N.Args[0].ClassifierValue);
          }
          break;
        case OclResultTypeDeduceMethod.ObjectListFromFirstParamType:
          N.OclType = new TOclType(N.Args[1].ClassifierValue.CollectionType);
          break;        
        case OclResultTypeDeduceMethod.Boolean_TypesMustShareDomain:
          Arg = N.Args[0].OclType;
          Par = N.Args[1].OclType;
          // Boolean results only for operands of the same domain: both type values, both objects,
          // or both simple types. Mixed domains leave OclType unset.
          if ((Arg.IsSameType(TOclType.TypeType())) && (Par.IsSameType(TOclType.TypeType()))) {
            N.OclType = fHelp.BooleanType;
          } else if (Arg.IsObjectType() && Par.IsObjectType()) {
            N.OclType = fHelp.BooleanType;
          } else if (Arg.IsSimpleType() && Par.IsSimpleType()) {
            N.OclType = fHelp.BooleanType;
          }
          break;
      }      
      
      
      // Operations that change their source need a member node as source, and the member must not
      // be derived unless it is reverse-derived.
      if (N.Symbol.ModifiesSource) {
        if (!(N.Args[0] is TBoldOclMember)) {
          throw new EBoldOCLError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeOperationOnlyAllowedOnMembers"), new object[] {
                    N.Position,
                    N.OperationName}, EBoldOCLError.ErrorFlags.normal);
        } // if not member node
        if (((TBoldOclMember)N.Args[0]).MemberMeta.EcoStructuralFeature.IsDerived && (!((TBoldOclMember)N.Args[0]).MemberMeta.EcoStructuralFeature.IsReverseDerived)) {
          throw new EBoldOCLError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeOperationNotAllowedOnDerivedMembers"), new object[] {
                    N.Position,
                    N.OperationName}, EBoldOCLError.ErrorFlags.normal);
        }
      }   
      
      // Step 3: How it it turned out?
      if (N.OclType == null || N.OclType.IsSameType(TOclType.AnyType())) {
        // Reached when no case set a type or the deduced type is Any. The error lists every
        // argument type in the form "Arg 1: Integer" and names the deduce method through its enum
        // index.
        list = new StringCollection();
        for (Index = 0; Index < N.Args.Count(); ++Index) {
          list.Add(System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "Arg {0}: {1}", new System.Object[] {
                        (System.Object)(Index + 1), (System.Object)(N.Args[Index].OclType.Name())}));
        } // for index
        str = EcoSupport.SeparateStringCollection(list, ", ", "", "");
        Elrevia.Delphi.TObjectHelper.Free(list);

        throw new EBoldOCLError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeUnknownExprtypeinDeduce"), new object[] {
                            N.Position,
                            N.OperationName,
                            str,
                            BoldOclSemantics.BoldOclDeduceMethodName[((int)(N.Symbol.DeduceMethod))]}, EBoldOCLError.ErrorFlags.normal);
      }
    }
    
    /// <summary>
    /// Runs after DeduceBoldType, so the Result node handed to the symbol's SemanticCheck already
    /// has its type. The arguments are copied in order into a cleared parameter record.
    /// </summary>
    public void SymbolValidation(TBoldOclOperation N) {
      
      // var
      int i;
      TBoldOclSymbolParameters Params;


      Params = new TBoldOclSymbolParameters();
      BoldOclClasses.BoldClearOclSymbolParameters(ref Params);
      for (i = 0; i <= N.Args.Count() - 1; ++i) {
        Params.Values[i] = N.Args[i];
      } // for i
      Params.Result = N;
      N.Symbol.SemanticCheck(Params);
    }
    
    /// <summary>
    /// Returns every overload registered under the name. Callers treat null as an empty array.
    /// </summary>
    public IOclOperation[] FindSymbol(string name) {
      return SymbolTable.GetSymbols(name);
    }
    
    /// <summary>
    /// Saves the current flag in OldReSubscribe and forces true. The caller must restore the saved
    /// value itself.
    /// </summary>
    public void PushResubscribe(ref bool ReSubscribe, ref bool OldReSubscribe) {
      OldReSubscribe = ReSubscribe;
      ReSubscribe = true;
    }
    
    /// <summary>
    /// Tries to read the member access n.MemberName on n.MemberOf as a one-parameter operation
    /// whose only argument is the source. Among candidates that do not fail, a later one replaces
    /// the current best only if its parameter type conforms to the best's and not the reverse, so
    /// the most specific wins. It returns true only when the chosen operation allows dot notation,
    /// and it leaves the new node in replacementNode.
    /// </summary>
    public bool TestForOperation(TBoldOclMember n) {
      // var
      int k;
      TBoldOclOperation OpNode;
      ArgumentConformanceStatus LocalArgumentConformanceResult;
      bool result;
      IOclOperation BestMatch = default(IOclOperation);

      result = false;      
      IOclOperation[] symbols = FindSymbol(n.MemberName);
      for (k = 0; k <= ((symbols != null) ? symbols.Length : 0) - 1; ++k) {
        // Only symbols whose sole formal parameter is the source are candidates.
        if (((symbols[k].FormalParameters != null) ? symbols[k].FormalParameters.Length : 0) == 1) {
          // Force is false, so candidates that do not fit are only skipped, and lists are allowed
          // through by element type. A type node passes its classifier so that an exact classifier
          // counts as a perfect match.
          if ((symbols[k].IsTypeOperation) && ((n.MemberOf is TBoldOclTypeNode))) {
            // this is a ugly hack, necessary because currently
            // allinstances(),  asloet(..) etc are called at the class "classifier"
            LocalArgumentConformanceResult = CheckArgumentType(n.MemberOf, symbols[k].FormalParameters[0], false, true, ((TBoldOclTypeNode)n.MemberOf).ClassifierValue);
          } else {
            LocalArgumentConformanceResult = CheckArgumentType(n.MemberOf, symbols[k].FormalParameters[0], false, true, null);
          }      
          if (LocalArgumentConformanceResult != ArgumentConformanceStatus.DoesntConform) {
            if (BestMatch == null) {
              BestMatch = symbols[k];
            } else if (symbols[k].FormalParameters[0].ConformsTo(BestMatch.FormalParameters[0]) && (!BestMatch.FormalParameters[0].ConformsTo(symbols[k].FormalParameters[0]))){
              BestMatch = symbols[k];
            }
          }
        }
      }
      
      // Operations without dot notation are never offered here, so the caller falls back to its
      // own lookup or error.
      if ((BestMatch != null) && BestMatch.IsDotNotation) {
        if ((n.Qualifier != null) && (n.Qualifier.Count() > 0)) {
          throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sOperationsCannotHaveQualifiers"), new object[] {
                    n.Position,
                    n.MemberName}, EBoldOCLError.ErrorFlags.normal);
        } // Operation does not have any qualifiers
        // The member's source moves into the new operation as Args[0] and is cleared on the
        // member, so only the new node holds it.
        OpNode = new TBoldOclOperation();                            
        OpNode.Symbol = BestMatch;         
        OpNode.Resubscribe = ReSubscribe;
        OpNode.OperationName = n.MemberName;
        OpNode.Args = new TBoldOclNodeList();
        OpNode.Args.Add(n.MemberOf);
        ReplaceEnumLiterals(OpNode.Args, OpNode.Symbol);
        n.MemberOf = null;
        OpNode.Position = n.Position;        
        try {
          // The new node is visited at once. If that visit sets its own replacement, such as a
          // Collect rewrite, that replacement wins and OpNode is freed.
          OpNode.AcceptVisitor(this);
        } finally {
          if (replacementNode == null) {
            replacementNode = OpNode;
          } else {
            OpNode.Free();
          } // if
        } // try
        result = true;    
      }
      return result;      
    }
    
    /// <summary>
    /// Visits one node and returns the node that should stand in its place. If the visit set
    /// replacementNode, the original node is freed, the replacement is returned, and the field is
    /// reset so it cannot carry over into the next visit. ReSubscribe is restored only when the
    /// visit succeeds.
    /// </summary>
    public TBoldOclNode Traverse(TBoldOclNode InNode) {
      // var
      TBoldOclNode Node;
      TBoldOclListCoercion LC;
      bool OldReSubscribe;
      
      Node = InNode;
      // A coercion wrapper from an earlier pass is dropped so the child is typed afresh and
      // AddListCoercionOnArgs can decide again.
      if (Node is TBoldOclListCoercion) {
        LC = Node as TBoldOclListCoercion;
        Node = LC.Child; 
        Node.NeedsListCoercion = false; 
        LC.Child = null;
        LC.Free();
      } // if list coercion
      // The node takes the caller's ReSubscribe flag and loses any earlier reference element
      // before it is revisited.
      Node.Resubscribe = ReSubscribe;
      Node.SetReferenceElement(null);
      OldReSubscribe = ReSubscribe;
      try {
        Node.AcceptVisitor(this);
        ReSubscribe = OldReSubscribe;
      } finally {
        // The swap runs in finally, so a replacement set before an exception still takes the
        // node's place.
        if (replacementNode != null) {
          Node.Free();
          Node = replacementNode;
          replacementNode = null;
        }
      }
      return Node;
    }
    
    /// <summary>
    /// Does what Traverse does for positions Start through Stop and writes each result back into
    /// the list. A Stop below Start, such as -1 for an empty list, visits nothing.
    /// </summary>
    public void TraverseList(TBoldOclNodeList List, int Start, int Stop) {
      // var
      int i;
      TBoldOclListCoercion LC;
      bool OldReSubscribe;
      
      for (i = Start; i <= Stop; ++i) {
        if (List[i] is TBoldOclListCoercion) {
          LC = List[i] as TBoldOclListCoercion;
          List[i] = LC.Child;
          List[i].NeedsListCoercion = false;
          LC.Child = null;
          LC.Free();
        } // if list coercion
        List[i].Resubscribe = ReSubscribe;
        List[i].SetReferenceElement(null);
        OldReSubscribe = ReSubscribe;
        try {
          List[i].AcceptVisitor(this);
          ReSubscribe = OldReSubscribe;
        } finally {
          if (replacementNode != null) {
            List[i].Free();
            List[i] = replacementNode;
            replacementNode = null;
          } // if replace
        } // traverse list
      } // for i
    }
    
    /// <summary>
    /// A range literal needs bounds that conform to Integer, becomes an Integer collection, and is
    /// constant only when both bounds are. Any other literal takes the least common type of all its
    /// elements. An empty literal is typed Any.
    /// </summary>
    public override void VisitTBoldOclCollectionLiteral(TBoldOClCollectionLiteral N) {
      // var
      int I;
      IOclType t;
      
      if (N.IsRange) {
        N.RangeStart = Traverse(N.RangeStart);
        N.RangeStop = Traverse(N.RangeStop);
        t = fHelp.IntegerType;
        if (!N.RangeStart.OclType.ConformsTo(t)) {
          throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeRangeMustBeInt"), new object[] {
                    N.RangeStart.Position}, EBoldOCLError.ErrorFlags.normal);
        }
        if (!N.RangeStop.OclType.ConformsTo(t)) {
          throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeRangeMustBeInt"), new object[] {
                    N.RangeStop.Position}, EBoldOCLError.ErrorFlags.normal);
        }
        N.OclType = t.CollectionType;
        N.IsConstant = N.RangeStop.IsConstant && N.RangeStart.IsConstant;
      } else {
        if (N.Elements.Count() == 0) {
          N.OclType = TOclType.AnyType();
        } else {
          TraverseList(N.Elements, 0, N.Elements.Count() - 1);          
          // The literal is constant only if every element is constant.
          N.IsConstant = N.Elements[0].IsConstant;
          t = N.Elements[0].OclType;
          for (I = 1; I <= N.Elements.Count() - 1; ++I) {
            N.IsConstant = N.IsConstant && N.Elements[I].IsConstant;
            t = t.LeastCommonType(N.Elements[I].OclType);
            // A least common type without a UML type means the elements share no common type, and
            // the position of the element that broke it is reported.
            if (!t.HasUmlType()) {
              throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeElementNotConformToCollection"), new object[] {
                        N.Elements[I].Position}, EBoldOCLError.ErrorFlags.normal);
            }
          }
          N.OclType = t.CollectionType;
        }
      }
    }
    
    /// <summary>
    /// A named literal gets the generic enum literal type until ReplaceEnumLiterals swaps it for a
    /// typed literal of the expected enumeration.
    /// </summary>
    public override void VisitTBoldOclNamedEnumLiteral(TBoldOclNamedEnumLiteral N) {
      N.OclType = fHelp.EnumLiteralType;
      N.IsConstant = true;
    }
    
    public override void VisitTBoldOclTypedEnumLiteral(TBoldOclTypedEnumLiteral N) {
      // The type is looked up from the literal's enumeration, and like every literal the node is
      // constant.
      N.OclType = fHelp.GetOclTypeFor(N.EnumType);
      N.IsConstant = true;
    }
    
    public override void VisitTBoldOclIntLiteral(TBoldOclIntLiteral N) {
      N.OclType = fHelp.IntegerType;
      N.IsConstant = true;
    }
    
    public override void VisitTBoldOclDateLiteral(TBoldOclDateLiteral N) {
      N.OclType = fHelp.DateTimeType;
      N.IsConstant = true;
    }
    
    public override void VisitTBoldOclTimeLiteral(TBoldOclTimeLiteral N) {
      N.OclType = fHelp.TimeSpanType;
      N.IsConstant = true;
    }
    
    /// <summary>
    /// The iterator symbol is chosen by argument count alone, since more than one count match is
    /// rejected for iterators. The source is then typed, the loop variable bound, and the body
    /// arguments typed with that variable in scope. The iteration finishes the same way as an
    /// ordinary operation.
    /// </summary>
    public override void VisitTBoldOclIteration(TBoldOclIteration N) {
      // var
      int Index;
      int j;
      bool ReSubscribeOld = default(bool);
      IOclOperation[] symbols;

      symbols = FindSymbol(N.OperationName);
      if (((symbols != null) ? symbols.Length : 0) == 0) {
        throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeUndefinedOperation"), new System.Object[] {
                    N.Position,
                    N.OperationName}, EBoldOCLError.ErrorFlags.normal);
      }
      if (symbols.Length > 1) {
        N.Symbol = null;
        for (Index = 0; Index <= ((symbols != null) ? symbols.Length : 0) - 1; Index++) {
          // At most one overload may accept this argument count; a second match throws.
          if (CheckParamCount(symbols[Index], N)) {
            if (N.Symbol != null) { 
              throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeOverloadNotSupportedForIterators"), new object[] {
                        N.Position,
                        N.OperationName}, EBoldOCLError.ErrorFlags.normal); 
            }
            N.Symbol = symbols[Index];             
          }
        }
        if (N.Symbol == null)  {
          // The reported count leaves out the source in Args[0].
          throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeNoOverloadWithXParameters"), new object[] {
                        N.Position,
                        N.OperationName,
                        (N.Args.Count() - 1)}, EBoldOCLError.ErrorFlags.normal);
        }
      } else {
        N.Symbol = symbols[0];
        if (!CheckParamCount(symbols[0], N)) {
          throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeWrongNumberOfArgs"), new object[] {
                                  N.Position,
                                  ((N.Symbol.FormalParameters != null) ? N.Symbol.FormalParameters.Length : 0) - 1,
                                  N.Args.Count() - 1                                  
                                  }, EBoldOCLError.ErrorFlags.normal);
        }
      }

      // The source is traversed with ReSubscribe forced to true. The caller's flag comes back
      // before the body is traversed.
      PushResubscribe(ref ReSubscribe, ref ReSubscribeOld);
      TraverseList(N.Args, 0, 0);
      // The source must conform to the first formal, and a mismatch throws because Force is true.
      CheckArgumentType(N.Args[0], N.Symbol.FormalParameters[0], true, false, null);
      N.IsConstant = N.Args[0].IsConstant;
      try {
        ReSubscribe = ReSubscribeOld;

        // A loop variable without a name gets a generated one so that the environment can bind it.
        if (N.LoopVar == null) {
          N.LoopVar = new TBoldOclVariableBinding();
        }

        //always give the loop var a variable name.
        if (System.String.IsNullOrEmpty(N.LoopVar.VariableName)) { 
           N.LoopVar.VariableName = fEnv.MakeGenSymName();
        }
        // Coercing here first means a source flagged for coercion already has a collection type
        // when the loop variable's type is read from it below.
        AddListCoercionOnArgs(N);
        
        N.LoopVar.SetReferenceElement(null);
        // An Any-typed loop variable takes the element type of the list source. A non-list source
        // leaves no element type to use.
        if (N.LoopVar.OclType.IsSameType(TOclType.AnyType())) { // auto-deduce typeof loopvar
          if (N.Args[0].OclType.IsListType()) {   
            N.LoopVar.OclType = N.Args[0].OclType.ElementType;
          } else {
            throw new EBoldOCLInternalError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeUnknownTypeOfLoopVar"), new System.Object[] {
                        N.Position,
                        N.Args[0].OclType.Name()}, EBoldOCLError.ErrorFlags.normal);
          }
        }

        // The binding is visible only while the body arguments are traversed, and it is popped in
        // finally even when they fail.
        fEnv.pushBinding(N.LoopVar);        
        try {
          TraverseList(N.Args, 1, N.Args.Count() - 1);
          j = 1;
          // j follows the formal parameters from formal 1, because formal 0 is the source. It
          // wraps by RepeatParameters just like the index in ReplaceEnumLiterals.
          for (Index = j; Index <= (N.Args.Count() - 1); Index++) {
            N.IsConstant = N.IsConstant && N.Args[Index].IsConstant;
            CheckArgumentType(N.Args[Index], N.Symbol.FormalParameters[j], true, false, null);
            j++;
            if (j >= N.Symbol.FormalParameters.Length) {
              j -= N.Symbol.RepeatParameters;
            }
          } // for 
          
        } finally {
          fEnv.popBinding();
        } // try
        ReplaceEnumLiterals(N.Args, N.Symbol);
        AddListCoercionOnArgs(N);
        DeduceBoldType(N);
        SymbolValidation(N);
      } catch (System.Exception) {
        N.IsConstant = false;
        throw;
      }
    }
    
    /// <summary>
    /// Resolves a member name in this order: a variable when there is no explicit source; a
    /// structural feature of the source's class; a dot-notation operation; or, for an Any-typed
    /// source, a class name.
    /// </summary>
    public override void VisitTBoldOclMember(TBoldOclMember N) {

      
      // var
      TBoldOclVariableReference VarRef;
      TBoldOclVariableBinding Binding;
      int Index;
      IOclType LeftHandSideType;
      IFeature Feature;
      IAssociationEnd LocalAssociationEnd;
      IClass var;
      IClassifier LocalUmlType;
      IOclType TargetType;

      // The flag stays true for nodes visited under this member, and Traverse restores the
      // caller's value after the visit succeeds.
      ReSubscribe = true;
      // Every feature and class lookup below goes through the model, so an expression without one
      // cannot be checked.
      if (fHelp.Model == null) {
        throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeExpressionNeedsContext"), new object[] {
                                N.Position}, EBoldOCLError.ErrorFlags.normal);
      }
      
      // Without an explicit source, a bound variable of that name replaces the member. Otherwise
      // the member applies to the current implicit variable, which becomes its source.
      if (N.MemberOf == null) {
        // see if we have a variable of this name.

        Binding = fEnv.Lookup(N.MemberName);
        if (Binding == null) {
          VarRef = new TBoldOclVariableReference();
          VarRef.VariableBinding = fEnv.CurrentImplicitVariable();
          VarRef.VariableName = VarRef.VariableBinding.VariableName;
          VarRef.OclType = VarRef.VariableBinding.OclType;
          VarRef.Position = N.Position;
          N.MemberOf = VarRef;
        } else {
          VarRef = new TBoldOclVariableReference();
          VarRef.VariableBinding = Binding;
          VarRef.VariableName = N.MemberName;
          VarRef.Position = N.Position;
          VarRef.OclType = Binding.OclType;
          if (VarRef.OclType.IsSameType(TOclType.AnyType())) {
            throw new EBoldOCLInternalError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeVariableNotAssigned"), new object[] {
                      N.Position,
                      VarRef.VariableName}, EBoldOCLError.ErrorFlags.normal);
          }
          // The variable reference replaces the member, and the return skips all member typing.
          replacementNode = VarRef;
          return;
        }
      } else {
        N.MemberOf = Traverse(N.MemberOf);
      }
      
      // With an Any-typed source, the name is tried first as a dot operation, then as a class
      // name. A class name types the member as the collection of that class.
      LeftHandSideType = N.MemberOf.OclType;
      if (LeftHandSideType.IsSameType(TOclType.AnyType())) {
        if (!TestForOperation(N)) {
          var = (IClass)fHelp.Model.GetClassifierByName(N.MemberName);
          if (var == null) {
            throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeUnknownClass"), new System.Object[] {
                        N.Position,
                        N.MemberName}, EBoldOCLError.ErrorFlags.normal);
          }
          N.OclType = new TOclType(var.CollectionType);
          N.MemberType = null;
        }
      } else {
        
        TargetType = LeftHandSideType;
        // A list source is navigated element by element, so features are looked up on the
        // element's class.
        if (LeftHandSideType.IsListType()) {
          TargetType = LeftHandSideType.ElementType;
        }
        if (TargetType.IsObjectType()) {        
          var = (IClass)TargetType.UMLType;
          // first check feature name
          N.MemberMeta = var.EcoClass.AllStructuralFeatures.GetItemByName(N.MemberName);
          if (N.MemberMeta != null) {
            // An unbounded multiplicity, or an upper bound above one, gives the member a
            // collection type.
            if ((N.MemberMeta.Multiplicity.IsUnbounded) || (N.MemberMeta.Multiplicity.Upper > 1)) {
              LocalUmlType = N.MemberMeta.Type_.CollectionType;
            } else {
              LocalUmlType = N.MemberMeta.Type_;
            }

            N.MemberType = new TOclType(LocalUmlType);
            
            
            // For the persistent subset, any derived member is rejected. Association ends are
            // judged by the Persistent flag of Association[0], and other features by their own
            // flag.
            if (this.fOnlyAllowPersistentSubset) {
              if (N.MemberMeta.EcoStructuralFeature.IsDerived){
                throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeDerivedMemberNotAllowed"), new object[] {
                        N.Position,
                        N.MemberName}, EBoldOCLError.ErrorFlags.normal);
              }              
              if (N.MemberMeta is IAssociationEnd) {
                if (!((IStructuralFeature) ((IAssociationEnd)N.MemberMeta).Association[0]).EcoStructuralFeature.Persistent) {                
                  throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeTransientMemberNotAllowed"), new object[] {
                            N.Position,
                            N.MemberName}, EBoldOCLError.ErrorFlags.normal);
                }
              } else {                
                if (!N.MemberMeta.EcoStructuralFeature.Persistent) {                
                  throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeTransientMemberNotAllowed"), new object[] {
                            N.Position,
                            N.MemberName}, EBoldOCLError.ErrorFlags.normal);
                }
              }
            }
          } else {
            // The name is not a structural feature, so the only way left is a dot-notation
            // operation. Otherwise the member is unknown on that type.
            N.MemberType = TOclType.AnyType();
            // check if it's an operation. using dot syntax

            if (!TestForOperation(N)) {
              throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeUnknownMember"), new System.Object[] {
                          N.Position,
                          N.MemberName,
                          TargetType.Name()}, EBoldOCLError.ErrorFlags.normal);
            }
          }
          // Only association ends may be qualified, and the number of qualifier expressions must
          // equal the end's declared qualifiers. Example: a role with two qualifiers given one
          // expression fails, reporting 2 and 1.
          if (N.Qualifier != null) { 
            Feature = var.EcoClass.AllStructuralFeatures.GetItemByName(N.MemberName);
            if (Feature.FeatureType == ((Elrevia.Eco.UmlRt.FeatureType)FeatureType.AssociationEnd)) {
              LocalAssociationEnd = (IAssociationEnd) Feature;
            } else {
              throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sOnlyRolesMayBeQualified"), new object[] {
                        N.Position}, EBoldOCLError.ErrorFlags.normal);
            }
            if ((LocalAssociationEnd.Qualifiers.Count == 0) && (N.Qualifier.Count() > 0)) {
              throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sRoleNotQualified"), new object[] {
                        N.Position,
                        var.Name,
                        LocalAssociationEnd.Name}, EBoldOCLError.ErrorFlags.normal);
            }
            if (N.Qualifier.Count() != LocalAssociationEnd.Qualifiers.Count) {
              throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeWrongNumberOfArgs"), new object[] {
                                N.Position,
                                LocalAssociationEnd.Qualifiers.Count,
                                N.Qualifier.Count()}, EBoldOCLError.ErrorFlags.normal);
            }
            // qualifier with 1 on the other side are normal oppposite roles, subset
            // with unspecified multiplicity are implicitely, qualified, so we check all
            // others
            if (((LocalAssociationEnd.Multiplicity.IsUnbounded) || (LocalAssociationEnd.Multiplicity.Upper > 0)) ||
              ((N.MemberOf != null) && N.MemberOf.OclType.IsListType()))
            {
              N.OclType = N.MemberType;
            } else {
              N.OclType = new TOclType(LocalAssociationEnd.OppositeEnd.Type_);
            }
            // Qualifier expressions are typed here, and each must conform to the declared type of
            // the qualifier at the same position.
            TraverseList(N.Qualifier, 0, N.Qualifier.Count() - 1);
            for (Index = 0; Index <= (LocalAssociationEnd.Qualifiers.Count - 1); Index++) {
              CheckArgumentType(N.Qualifier[Index], new TOclType(LocalAssociationEnd.Qualifiers[Index].Type_), true, false, null);
            }
          } else if (!N.MemberType.IsListType() && LeftHandSideType.IsListType()) {
            // A single-valued member navigated from a list yields a collection of the member's
            // type.
            N.OclType = N.MemberType.CollectionType();
          } else {
            N.OclType = N.MemberType;
          }
        } else if (TargetType.IsPrimitiveType() || TargetType.IsEnumType()) {
          // primitive types should support same type of attribute access
          if (!TestForOperation(N)) {
            // Primitive and enum values have no features, so a member on them must be a
            // dot-notation operation.
            throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeMemberofAttr"), new object[] {
                        N.Position,
                        TargetType.Name(),
                        N.MemberName}, EBoldOCLError.ErrorFlags.normal);
          }
        } else if ((TargetType.IsSameType(TOclType.TypeType())) && (!TestForOperation(N))) {
            // On a type value, only dot-notation operations are allowed. Other kinds of target are
            // left without a member type.
            throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeMemberofType"), new object[] {
                                  N.Position,
                                  TargetType.Name(),
                                  N.MemberName}, EBoldOCLError.ErrorFlags.normal);
        }
      } // normal member

      // common actions
      N.IsConstant = false;
    }
    
    public override void VisitTBoldOclNumericLiteral(TBoldOclNumericLiteral N) {
      // Numeric literals with a fraction are typed Real, and integer literals have their own
      // visit.
      N.OclType = fHelp.RealType;
      N.IsConstant = true;
    }
    
    /// <summary>
    /// Resolves overloads in two passes: first by argument count before the arguments are typed,
    /// then by argument types after traversal. A perfect match on every argument wins, or else the
    /// first conforming overload in symbol-table order. A list source passed to an overload whose
    /// source parameter is not a list is rewritten into a Collect iteration.
    /// </summary>
    public override void VisitTBoldOclOperation(TBoldOclOperation N) {
      
      #region Variable Declarations
      OclOperationHolder Holder;
      int i;
      int j;
      ArgumentConformanceStatus result;
      int Index;
      bool PerfectMatch;
      bool Conforms;
      IOclType t1;
      IOclType t2;
      ArrayList OperationsList;
      IOclOperation Op;
      IOclOperation[] TheOps;
      TBoldOclLetOperation LetOp;
      bool DocalarAlowed;
      string OpName;
      IOclOperation PerfectOp;
      TBoldOclVariableReference VarRef;
      #endregion Variable Declarations

      // The holder wraps the node so RewriteAsCollect can take it by reference.
      Holder.OclOperation = N;

      // A null source stands for the implicit variable, and a reference to it takes the source
      // slot before anything is resolved.
      if ((Holder.OclOperation.Args.Count() > 0) && (Holder.OclOperation.Args[0] == null)) { 
        VarRef = new TBoldOclVariableReference();
        VarRef.VariableBinding = fEnv.CurrentImplicitVariable();
        VarRef.VariableName = VarRef.VariableBinding.VariableName;
        VarRef.OclType = VarRef.VariableBinding.OclType;
        VarRef.Position = Holder.OclOperation.Position;
        Holder.OclOperation.Args[0] = VarRef;
      }
      TheOps = FindSymbol(Holder.OclOperation.OperationName);
      if (((TheOps != null) ? TheOps.Length : 0) == 0) {
        throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeUndefinedOperation"), new System.Object[] {
                    Holder.OclOperation.Position,
                    Holder.OclOperation.OperationName}, EBoldOCLError.ErrorFlags.normal);
      }

      OperationsList = new ArrayList();
      for (i = 0; i <= ((TheOps != null) ? TheOps.Length : 0) - 1; i++) {
        Op = TheOps[i];
        if (CheckParamCount(Op, Holder.OclOperation)) {
          OperationsList.Add(Op);
        }
      }
      if (OperationsList.Count == 0) {
        // The reported count leaves out the source in Args[0].
        throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeNoOverloadWithParameterCount"), new System.Object[] {
                  Holder.OclOperation.Position,
                  Holder.OclOperation.OperationName,
                  Holder.OclOperation.Args.Count() - 1}, EBoldOCLError.ErrorFlags.normal);
      }

      TheOps = (IOclOperation[])System.Array.CreateInstance(typeof(IOclOperation), OperationsList.Count);
      OperationsList.CopyTo(TheOps);
      // IsConstant starts true and is ANDed with every argument's flag. The catch clears it on any
      // failure.
      Holder.OclOperation.IsConstant = true;
      try {
        try {
          if (Holder.OclOperation is TBoldOclLetOperation) {
            LetOp = (TBoldOclLetOperation)Holder.OclOperation;
            // The let value is typed before its binding is pushed, and the binding takes its type
            // from the value.
            LetOp.variableValue = Traverse(LetOp.variableValue);
            LetOp.variableBinding.OclType = LetOp.variableValue.OclType;
            fEnv.pushBinding(LetOp.variableBinding);
          }
          OpName = Holder.OclOperation.OperationName.ToLower(System.Globalization.CultureInfo.InvariantCulture);
          // For if, or and and, the first argument is traversed with ReSubscribe forced to true,
          // and the rest with the caller's flag. The same local first holds the saved flag and
          // later whether conformance errors are forced.
          if ((OpName == "if") || (OpName == "or") || (OpName == "and"))
          {
            DocalarAlowed = ReSubscribe;
            ReSubscribe = true;
            TraverseList(Holder.OclOperation.Args, 0, 0);
            ReSubscribe = DocalarAlowed; 
            TraverseList(Holder.OclOperation.Args, 1, Holder.OclOperation.Args.Count() - 1);
          } else {
            TraverseList(Holder.OclOperation.Args, 0, Holder.OclOperation.Args.Count() - 1);
          }
          // Errors are forced only when a single overload survived the count filter. That one
          // candidate then reports the exact mismatch, while several candidates are only graded.
          DocalarAlowed = OperationsList.Count == 1;


          OperationsList = new ArrayList();

          PerfectOp = null;

          for (j = 0; j <= ((TheOps != null) ? TheOps.Length : 0) - 1; j++) {
            PerfectMatch = true;
            Conforms = true;
            Op = TheOps[j];
            Index = 0;
            for (i = 0; i <= Holder.OclOperation.Args.Count() - 1; i++) {
              t1 = Op.FormalParameters[Index];
              // Implicit collect is allowed only for the source argument. A type-node source of a
              // type operation passes its classifier so that an exact classifier grades as
              // perfect.
              if ((i==0) && ((Op.IsTypeOperation) && ((Holder.OclOperation.Args[i] is TBoldOclTypeNode)))) {
                result = CheckArgumentType(Holder.OclOperation.Args[i], t1, DocalarAlowed, ( i == 0 ), ((TBoldOclTypeNode)Holder.OclOperation.Args[i]).ClassifierValue);
              } else {
                result = CheckArgumentType(Holder.OclOperation.Args[i], t1, DocalarAlowed, ( i == 0 ), null);
              }
              PerfectMatch  = PerfectMatch  && (result == ArgumentConformanceStatus.PerfectMatch);
              Conforms = Conforms && (result != ArgumentConformanceStatus.DoesntConform);
              Index++;
              if (Index >= Op.FormalParameters.Length) {
                Index -= Op.RepeatParameters;
              }
            } // for each parameter

            if (Conforms) {
              OperationsList.Add(Op);
            }
            // A later perfect match overwrites an earlier one, so the last perfect overload in
            // order wins.
            if (PerfectMatch) {
              PerfectOp = Op;
            }
          } // for each operation to choose among

          if (OperationsList.Count == 0) {
            throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeNoOverloadWithTheseParameterTypes"), new System.Object[] {
                        Holder.OclOperation.Position,
                        Holder.OclOperation.OperationName}, EBoldOCLError.ErrorFlags.normal);
          }

          if (PerfectOp != null) {
            Holder.OclOperation.Symbol = PerfectOp;
          } else {
            // Without a perfect match, the first conforming overload in symbol-table order is
            // taken.
            Holder.OclOperation.Symbol = (IOclOperation)OperationsList[0];
          }

          ReplaceEnumLiterals(Holder.OclOperation.Args, Holder.OclOperation.Symbol);

          // Example: a Sequence of Person given to an overload whose source formal is Person
          // becomes a Collect that applies the operation to each element. The rewrite visits the
          // new iteration fully, so the rest is skipped.
          if (Holder.OclOperation.Args[0].OclType.IsListType() && (!Holder.OclOperation.Symbol.FormalParameters[0].IsListType()))
          {
            RewriteAsCollect(this, ref Holder);
            return;
          }

          for (i = 0; i <= Holder.OclOperation.Args.Count() - 1; i++) {
            Holder.OclOperation.IsConstant = Holder.OclOperation.IsConstant && Holder.OclOperation.Args[i].IsConstant;
          }

          // Piggy-backing on the conformance check as we then have what conforms in a list
          AddListCoercionOnArgs(Holder.OclOperation);

          // The type is deduced after the coercions are added, so deduce methods that read
          // argument types see the coerced collection types.
          DeduceBoldType(Holder.OclOperation);
          SymbolValidation(Holder.OclOperation);
          // For symbols that need a common type, the element types of the source and the first
          // parameter must conform in at least one direction.
          if (Holder.OclOperation.Symbol.ArgsNeedCommonType) {
            t1 = Holder.OclOperation.Args[0].OclType;
            if (t1.IsListType()) {
              t1 = t1.ElementType;
            }
            t2 = Holder.OclOperation.Args[1].OclType;
            if (t2.IsListType()) {
              t2 = t2.ElementType;
            }
            if (!t2.ConformsTo(t1) && (!t1.ConformsTo(t2))) {
              throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sArgumentsDoNotConform"), new object[] {
                            Holder.OclOperation.Position,
                            Holder.OclOperation.Symbol.Name,
                            ((IOclType)t1).Name(),
                            ((IOclType)t2).Name()}, EBoldOCLError.ErrorFlags.normal);
            }
          }
        } finally {
          // Pops the let variable's binding, so it is not visible outside the let.
          if (Holder.OclOperation is TBoldOclLetOperation) {
            fEnv.popBinding();
          }
        } // try
      } catch (System.Exception) {
        Holder.OclOperation.IsConstant = false;
        throw;
      }
    }
    
    public override void VisitTBoldOclStrLiteral(TBoldOclStrLiteral N) {
      // String literals are always constant and typed String.
      N.OclType = fHelp.StringType;
      N.IsConstant = true;
    }
    
    /// <summary>
    /// A bare name parsed as a type is resolved in this order: a model classifier, a bound
    /// variable, a structural feature of the implicit variable's class or element class, and
    /// otherwise an unknown-type error. A classifier makes the node a type-typed node that
    /// references it. The other outcomes replace the node.
    /// </summary>
    public override void VisitTBoldOclTypeNode(TBoldOclTypeNode N) {
      TBoldOclVariableReference VarRef;
      TBoldOclNode FeatOp;
      TBoldOclVariableBinding Binding;
      IClassifier t;
      IOclType ImplCollectionType;
      IOclType ImplIterationType;
      
      t = fHelp.Model.GetClassifierByName(N.typeName);
      ImplIterationType = fEnv.CurrentImplicitVariable().OclType;
      if (t == null) {
        // it's a variable?
        Binding = fEnv.Lookup(N.typeName);
        if (Binding != null) {
          VarRef = new TBoldOclVariableReference();
          VarRef.VariableBinding = Binding;
          VarRef.VariableName = N.typeName;
          VarRef.Position = N.Position;
          VarRef.OclType = Binding.OclType;
          if (VarRef.OclType.IsSameType(TOclType.AnyType())) {
            throw new EBoldOCLInternalError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeVariableNotAssigned"), new object[] {
                      N.Position,
                      VarRef.VariableName}, EBoldOCLError.ErrorFlags.normal);
          }
          replacementNode = VarRef;
          return;
        }
        
        // no var, don't do it inside this if because must check now if it's some symbol
        ImplCollectionType = null;
        // The implicit variable supplies a class when it is an object or a list of objects, and
        // its features are searched there.
        if (ImplIterationType.IsObjectType()) {
          ImplCollectionType = ImplIterationType;
        }

        if (ImplIterationType.IsListType() && ImplIterationType.ElementType.IsObjectType()) {
          ImplCollectionType = ImplIterationType.ElementType;
        }
        
        if (ImplCollectionType != null && ((IClass)ImplCollectionType.UMLType).EcoClass.AllStructuralFeatures.GetItemByName(N.typeName) != null){
          FeatOp = new TBoldOclMember();
          ((TBoldOclMember)FeatOp).MemberName = N.typeName;
          ((TBoldOclMember)FeatOp).Position = N.Position;
          // The new member node gets the implicit variable as source during its own visit, and the
          // node Traverse returns replaces the type node.
          FeatOp = Traverse(FeatOp);
          replacementNode = FeatOp;
          return;
        }

        // t is always null at this point, so a name that is neither variable nor feature is an
        // unknown type.
        if (t == null) {
          throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeUnknownType"), new object[] {
                      N.Position,
                      N.typeName}, EBoldOCLError.ErrorFlags.normal);
        }
      }
      
      // For the persistent subset, a class whose Eco classifier is not persistent is rejected.
      if ((fOnlyAllowPersistentSubset) && (t is IClass)) {
        if (!((IEcoClass)t.EcoClassifier).Persistent) {
          throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeTransientClassesNotAllowed"), new object[] {
                    N.Position,
                    ((IModelElement)t).Name}, EBoldOCLError.ErrorFlags.normal);
        }
      }
      // The node itself is typed as the type type, and the named classifier is kept as its
      // reference classifier.
      N.OclType = TOclType.TypeType();
      N.SetReferenceClassifier(t);
    }
    
    public override void VisitTBoldOclVariableReference(TBoldOclVariableReference N) {
      // see if we have a variable of this name.
      N.VariableBinding = fEnv.Lookup(N.VariableName);
      if (N.VariableBinding == null) {
        throw new EBoldOCLInternalError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeUnknownVariable"), new object[] {
                    N.Position,
                    N.VariableName}, EBoldOCLError.ErrorFlags.normal);
      } else {
        N.OclType = N.VariableBinding.OclType;
      }

      // An Any-typed binding has not been given a value type yet, so the variable cannot be used.
      if (N.OclType.IsSameType(TOclType.AnyType())) {
        throw new EBoldOCLAbort(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeVariableNotAssigned"), new object[] {
                  N.Position,
                  N.VariableName}, EBoldOCLError.ErrorFlags.normal);
      }
    }
    
    #region Private
    /// <summary>
    /// Rewrites op(src, a1..an) with a list src into a Collect over src whose body is op(v,
    /// a1..an), with v a generated variable. The source is detached, the remaining arguments move
    /// into a new inner operation headed by a reference to v, and an iteration with loop variable v
    /// is built. The iteration is visited through a temporary list, and the result becomes
    /// replacementNode, which then takes the original operation's place.
    /// </summary>
    private static void RewriteAsCollect([System.Runtime.InteropServices.In] TBoldOclSemanticsVisitor Self, [System.Runtime.InteropServices.In] ref OclOperationHolder Holder) {
      // var
      TBoldOclOperation Arg;
      TBoldOclIteration IterationOp;
      TBoldOclNodeList ListHolder;
      int i;
      int ArgCount;
      string Src;
      TBoldOclNode TheSrc;
      TBoldOclVariableReference VarRef;
      TBoldOclVariableBinding Binding;

      TheSrc = Holder.OclOperation.Args[0];
      Holder.OclOperation.Args.Delete(0);
      Src = Self.fEnv.MakeGenSymName();
      VarRef = new TBoldOclVariableReference();
      VarRef.VariableName = Src;
      VarRef.Position = Holder.OclOperation.Position;
      
      Arg = new TBoldOclOperation();
      Arg.OperationName = Holder.OclOperation.OperationName;
      Arg.Position = Holder.OclOperation.Position;
      Arg.Args = new TBoldOclNodeList();
      Arg.Args.Add(VarRef);
      ArgCount = Holder.OclOperation.Args.Count();
      // Deleting index 0 each time moves the arguments over in order. ArgCount is read beforehand
      // because Count shrinks.
      for (i = 0; i < ArgCount; ++i) {
        Arg.Args.Add(Holder.OclOperation.Args[0]);
        Holder.OclOperation.Args.Delete(0);
      }
      IterationOp = new TBoldOclIteration();
      IterationOp.IteratorSpecifier = TBoldOCLIteratorSpecifier.OclCollect;
      IterationOp.OperationName = "Collect";
      IterationOp.Position = Holder.OclOperation.Position;
      IterationOp.Args = new TBoldOclNodeList();
      IterationOp.Args.Add(TheSrc);
      IterationOp.Args.Add(Arg);
      Binding = new TBoldOclVariableBinding();
      Binding.VariableName = Src;
      IterationOp.LoopVar = Binding;

      ListHolder = new TBoldOclNodeList();
      ListHolder.Add(IterationOp);
      try {
        // TraverseList types the whole iteration and takes any nested replacement, so the list
        // slot holds the final node afterwards.
        Self.TraverseList(ListHolder, 0, 0);
      } finally {
        // Runs in finally, so the replacement is set even on failure. The slot is cleared before
        // the temporary list is freed, leaving the iteration held only by replacementNode.
        Self.replacementNode = ListHolder[0];
        ListHolder[0] = null;
        ListHolder.Free();
      }
    }
    #endregion Private
    
    // Fields
    TBoldOclNode replacementNode;
    /// <summary>
    /// Copied onto each node before it is visited. Member visits force it true, and Traverse and
    /// TraverseList restore the saved value after a successful visit.
    /// </summary>
    bool ReSubscribe;
    /// <summary>
    /// When true, member and type visits reject derived members, transient members and transient
    /// classes.
    /// </summary>
    bool fOnlyAllowPersistentSubset;
    /// <summary>
    /// FindSymbol draws every overload for an operation name from here.
    /// </summary>
    TBoldSymbolDictionary SymbolTable;
    /// <summary>
    /// Holds the stack of variable bindings, the current implicit variable and the generator for
    /// fresh variable names.
    /// </summary>
    TBoldOclEnvironment fEnv;
    /// <summary>
    /// Supplies the model and the built-in OCL types that literal and numeric typing use.
    /// </summary>
    TBoldOclSymbolHelp fHelp;
  }

}
