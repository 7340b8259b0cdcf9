/*
 * Evaluates a parsed OCL expression tree by visiting each node bottom-up and storing the node's
 * value as its Element, while registering subscribers on every value read so that changes can be
 * reported back. Operations evaluate their arguments and then hand them to the node's symbol;
 * iterations bind a loop variable to each source element in turn; member access reads object
 * properties or collects them across a list. The current SubscriberPair lives in fSubscribers and
 * is swapped while boolean conditions are evaluated, then restored. fHelp creates the constants
 * and variables that hold results.
 */
using System;
using System.Collections;
using System.Globalization;

using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Ocl.Support;

namespace Elrevia.Eco.Internal
{
    /// <summary>
    /// Visitor whose visit methods each leave a result on the visited node, either owned (created
    /// here) or a reference to an existing element.
    /// </summary>
    public class TBoldOclEvaluatorVisitor : TBoldOclVisitor
    {
        /// <summary>
        /// Subscriber pair used for every subscription made during the current visit;
        /// VisitTBoldOclOperation replaces it temporarily and puts the outer pair back when it
        /// finishes.
        /// </summary>
        private SubscriberPair fSubscribers;
        /// <summary>
        /// Factory for the constants, variables and type conversions the evaluator needs.
        /// </summary>
        private TBoldOclSymbolHelp fHelp;

        /// <summary>
        /// Both arguments are stored as given; all subscriptions start from SubscriberBlock.
        /// </summary>
        public TBoldOclEvaluatorVisitor(SubscriberPair SubscriberBlock, TBoldOclSymbolHelp Help) : base()
        {
            fSubscribers = SubscriberBlock;
            fHelp = Help;
        }
        /// <summary>
        /// Evaluates the child, then wraps its value as a collection; a child with no value gives
        /// the node a null reference element rather than an empty collection.
        /// </summary>
        public override void VisitTBoldOclListCoercion(TBoldOclListCoercion N)
        {
            N.Child.AcceptVisitor((TBoldOclVisitor)this);
            if (N.Child.Element != null)
            {
                N.SetReferenceElement(N.Child.Element.GetAsCollection());
            }
            else
            {
                N.SetReferenceElement((IElementCollection)null);
            }
        }
        public override void VisitTBoldOclOperation(TBoldOclOperation N)
        {
            // A let operation evaluates its bound value first and binds it to the variable, so the
            // body sees it when the arguments are visited below.
            if ( N is TBoldOclLetOperation ) 
            {
                TBoldOclLetOperation LetOperation = (TBoldOclLetOperation) N;
                LetOperation.variableValue.AcceptVisitor(this);
                LetOperation.variableBinding.SetReferenceElement(LetOperation.variableValue.Element);
            }
            string name = N.OperationName.ToLower(CultureInfo.InvariantCulture);
            // Saved so the pair can be restored at the end of this method, after the condition
            // branches have changed fSubscribers.
            SubscriberPair outerSubscribers = fSubscribers;

            // For "if", only the condition is evaluated with the resubscribe pair, so a change in
            // the condition rebuilds the subscriptions. The pair is restored before a branch runs,
            // and only the chosen branch is visited. A null condition counts as false and selects
            // Args[2].
            if( name == "if" )
            {
                SubscriberPair oldSubscribers = fSubscribers;
                fSubscribers = new SubscriberPair(fSubscribers.ResubscribeSubscriber, fSubscribers.ResubscribeSubscriber);
                N.Args[0].AcceptVisitor(this);
                fSubscribers = oldSubscribers;
                if ( ( N.Args[0].Element != null ) && ( TBoxedBoolean.UnBox(N.Args[0].Element.AsObject) ) )
                    N.Args[1].AcceptVisitor(this);
                else
                    N.Args[2].AcceptVisitor(this);
            }
            else if( name == "or" ) 
            { 
                // Unlike "if", the outer subscribers are restored only at the end of this method, so
                // both operands and the operation's own result subscribe with the resubscribe pair.
                fSubscribers = new SubscriberPair(fSubscribers.ResubscribeSubscriber, fSubscribers.ResubscribeSubscriber);
                N.Args[0].AcceptVisitor(this); 
                // Short-circuit: Args[1] is visited only when the first operand is null or false;
                // a true first operand leaves the second unevaluated.
                if ( ( N.Args[0].Element == null ) || ( TBoxedBoolean.UnBox(N.Args[0].Element.AsObject) == false ) )
                    N.Args[1].AcceptVisitor(this);
            }
            else if( name == "and" ) 
            { 
                // Same resubscribe pair as "or"; Args[1] is visited only when the first operand is
                // non-null and true.
                fSubscribers = new SubscriberPair(fSubscribers.ResubscribeSubscriber, fSubscribers.ResubscribeSubscriber);
                N.Args[0].AcceptVisitor(this); 
                if ( ( N.Args[0].Element != null ) && ( TBoxedBoolean.UnBox(N.Args[0].Element.AsObject) == true ) )
                    N.Args[1].AcceptVisitor(this);
            }
            else 
            {
                // Every other operation evaluates all its arguments in order before the symbol
                // runs.
                for (int i = 0, _end = N.Args.Count() - 1; i <= _end; i++)
                  N.Args[i].AcceptVisitor(this);
            }
            try
            {
                TBoldOclSymbolParameters parameters = new TBoldOclSymbolParameters();
                Elrevia.Eco.Internal.Units.BoldOclClasses.BoldClearOclSymbolParameters(ref parameters);
                try
                {
                    // Runs once per formal parameter; a symbol with null FormalParameters gets no
                    // argument values.
                    for (int i = 0,  _end = (N.Symbol.FormalParameters != null ? N.Symbol.FormalParameters.Length : 0) - 1; i <= _end; i++)
                    {
                        TBoldOclNode arg = N.Args[i];
                        // A simple-typed argument with no value and a concrete UML type gets a
                        // fresh variable, so the symbol always receives an element to read. The
                        // flag marks it for removal in the finally block.
                        if ( (arg.OclType.IsSimpleType()) && (arg.Element == null) && 
                            (arg.OclType.HasUmlType()) && (!arg.OclType.UMLType.EcoClassifier.IsAbstract) )
                        {
                            arg.SetOwnedElement(fHelp.CreateNewSimpleVariable((ISimpleType)arg.OclType.UMLType));
                            arg.HastemporaryDummyValue = true;
                        }
                        parameters.Values[i] = arg;
                    }
                    // The symbol writes its result into N itself, using the current subscriber
                    // pair.
                    parameters.Result = N;
                    parameters.SubscriberBlock = fSubscribers;
                    N.Symbol.Evaluate(parameters);
                }
                finally
                {
                    // Clears the temporary variables even when Evaluate throws, so the next
                    // evaluation of the same tree sees these arguments as unassigned again.
                    for (int i = 0,  _end = (N.Symbol.FormalParameters != null ? N.Symbol.FormalParameters.Length : 0) - 1; i <= _end; i++)
                    {
                        if (N.Args[i].HastemporaryDummyValue)
                        {
                            N.Args[i].SetReferenceElement(null);
                            N.Args[i].HastemporaryDummyValue = false;
                        }
                    }
                }
            }
            catch (EBoldOclRunTimeError E)
            {
                /*      We add position information to the exception since the error was not caught before
                                 the exception reached this visitor node. */
                E.fPosition = N.Position;
                // Marking the error lets enclosing operation nodes rethrow it without changing the
                // position set here.
                E.ErrorFixed = true;
                throw;
            }
            // The result is subscribed while fSubscribers still holds the resubscribe pair set by
            // "or" or "and", so those results are subscribed with that pair.
            SubScribeToElem((TBoldOclNode)N);
            fSubscribers = outerSubscribers;
        }
        /// <summary>
        /// Evaluates the source collection in Args[0] and gives the node a fresh owned variable.
        /// The variable is seeded according to the iterator kind, and then the loop body runs once
        /// per source element. A null source leaves the seeded value as the result.
        /// </summary>
        public override void VisitTBoldOclIteration(TBoldOclIteration N)
        {
            // Parameter block reused for every Evaluate call in the loop; it carries the
            // subscriber pair that was current on entry.
            TBoldOclSymbolParameters newSubscribers = new TBoldOclSymbolParameters();
		    newSubscribers.SubscriberBlock = fSubscribers;
		    N.Args[0].AcceptVisitor((TBoldOclVisitor)this);
		    N.SetOwnedElement(fHelp.CreateNewVariable(N.OclType));
		    switch (N.IteratorSpecifier)
            {
                case TBoldOCLIteratorSpecifier.OclSelect :
                case TBoldOCLIteratorSpecifier.OclReject :
                case TBoldOCLIteratorSpecifier.OclCollect :
                case TBoldOCLIteratorSpecifier.OclOrderBy :
                case TBoldOCLIteratorSpecifier.OclOrderDescending :
                case TBoldOCLIteratorSpecifier.OclOrderGeneric :
                {
                    // Only an object list has this flag; other collection results are left as
                    // created.
                    if (N.Element is IObjectList)
                        ((IObjectList)(N.Element as IObjectList)).RemoveDeletedObjects = false;
                } break;
                case TBoldOCLIteratorSpecifier.OclExists :
                case TBoldOCLIteratorSpecifier.OclForAll :
                {
                    // The seed is the neutral value: forAll starts true and exists starts false.
                    // Evaluate then only has to flip it when it finds a counterexample or a match.
                    N.Element.AsObject = TBoxedBoolean.Box( N.IteratorSpecifier == TBoldOCLIteratorSpecifier.OclForAll );
                } break;
                case TBoldOCLIteratorSpecifier.OclUnique :
                {
                    // Unique starts true and stays so until Evaluate finds a repeated value.
                    N.Element.AsObject = TBoxedBoolean.Box( true );
                } break;
                default :
                {
                    // Any specifier not handled above aborts evaluation and reports the node's
                    // position.
                    throw new EBoldOCLAbort(Elrevia.Eco.Internal.Units.BoldOclError.boeUnknownIterator, new object[] { N.Position }, default(EBoldOCLError.ErrorFlags));
                };
            }
		    if (N.Args[0].Element != null)
		    {
			    newSubscribers.Values[0] = N.Args[1];
                newSubscribers.Values[1] = N.LoopVar;
                if (N.IteratorSpecifier == TBoldOCLIteratorSpecifier.OclOrderBy ||
                    N.IteratorSpecifier == TBoldOCLIteratorSpecifier.OclOrderDescending ||
                    N.IteratorSpecifier == TBoldOCLIteratorSpecifier.OclOrderGeneric)
                {
                    // Builds one list of sort keys per source element. The lists are parallel to
                    // Source, so index k in sortArrayList belongs to Source[k]. DoSortList then
                    // orders the node's result from these keys.
                    ArrayList sortArrayList = new ArrayList();
                    IElementCollection Source = (IElementCollection) N.Args[0].Element;
                    // Loads all elements up front so the indexed reads below stay within range;
                    // with an empty source the loop runs zero times.
                    Source.EnsureRange(0, Source.Count - 1);
                    ArrayList sortArgArray;
                    OclSortDirection SortDir;
                    for (int ContextObjectIndex =  0, __end = Source.Count - 1;
                        ContextObjectIndex <= __end; 
                        ContextObjectIndex++)
                    {
                        sortArgArray = new ArrayList();
                        N.LoopVar.SetReferenceElement( Source[ContextObjectIndex] );
                        // Sort keys begin at Args[1] and step by RepeatParameters. For
                        // orderGeneric each key is followed by its direction, so with
                        // RepeatParameters of 2 the keys are Args[1], Args[3], and so on.
                        for (int ArgChildInd = 1; ArgChildInd < N.Args.Count(); ArgChildInd = ArgChildInd + N.Symbol.RepeatParameters)
                        {
                            N.Args[ArgChildInd].AcceptVisitor(this);
                            SortDir = OclSortDirection.ascending;
                            if (N.IteratorSpecifier == TBoldOCLIteratorSpecifier.OclOrderBy)
                            {
                                SortDir = OclSortDirection.ascending;
                            }
                            else if (N.IteratorSpecifier == TBoldOCLIteratorSpecifier.OclOrderDescending)
                            {
                                SortDir = OclSortDirection.descending;
                            }
                            else if (N.IteratorSpecifier == TBoldOCLIteratorSpecifier.OclOrderGeneric)
                            {
                                // The direction argument is evaluated for each element, and a null
                                // direction value falls back to ascending.
                                N.Args[ArgChildInd + 1].AcceptVisitor(this);
                                Elrevia.Eco.ObjectRepresentation.IElement Value = N.Args[ArgChildInd + 1].Element;
                                if (Value != null && Value.AsObject != null)
                                {
                                    SortDir = (OclSortDirection)fHelp.ConvertElement(fHelp.OclSortDirection, Value);
                                }
                                else
                                {
                                    SortDir = OclSortDirection.ascending;
                                }
                            }
                            Elrevia.Eco.ObjectRepresentation.IElement NextSortValue = N.Args[ArgChildInd].Element;
                            if (NextSortValue != null)
                            {
                                sortArgArray.Add(new SortElement(NextSortValue, SortDir));
                            }
                            else
                            {
                                // A key that evaluated to null is replaced by a fresh variable of
                                // the key's type, so each key list holds one entry per key
                                // expression.
                                Elrevia.Eco.ObjectRepresentation.IElement NextSortVar = fHelp.CreateNewVariable(N.Args[ArgChildInd].OclType);
                                sortArgArray.Add(NextSortVar);
                            }
                        }
                        sortArrayList.Add(sortArgArray);
                    }
                    Elrevia.Eco.Internal.Units.BoldOclEvaluator.DoSortList(N, Source, sortArrayList, N.IteratorSpecifier);
                    // Sorting is complete here; the per-element evaluation branch below applies
                    // only to the other iterators.
                    return;
                }
                else
                {
                    // Each call to Evaluate folds one body result into N's accumulated value, such
                    // as a select adding the element when the body is true.
                    newSubscribers.Result = N;
                    IElementCollection Source = (IElementCollection) N.Args[0].Element;
                    Source.EnsureRange(0, Source.Count - 1);
                    for (int ContextObjectIndex = 0, __end = Source.Count - 1;
                        ContextObjectIndex <= __end; 
                        ContextObjectIndex++)
                    {
                        // Binding the loop variable before visiting the body is what makes the
                        // body see the current element.
                        N.LoopVar.SetReferenceElement( Source[ContextObjectIndex] );
                        N.Args[1].AcceptVisitor(this);
                        newSubscribers.Values[0] = N.Args[1];
                        newSubscribers.Values[1] = N.LoopVar;
                        N.Symbol.Evaluate(newSubscribers);
                        // Unbinding after each step leaves the loop variable empty once the loop
                        // ends.
                        N.LoopVar.SetReferenceElement( null );
                    }
                }
            }
        }
        /// <summary>
        /// Evaluates the owner expression, then reads the member either from a single object or
        /// from every object of a list.
        /// </summary>
        public override void VisitTBoldOclMember(TBoldOclMember N)
        {
            OclLoopState loop = default(OclLoopState);
            loop.OclMember = N;
            N.MemberOf.AcceptVisitor(this);
            // A single object with a value reads its property directly, or through qualifiers. A
            // missing object gets the node's default value, and a non-object value in a
            // class-typed owner throws.
            if (N.MemberOf.OclType.HasUmlType() && (N.MemberOf.OclType.UMLType.ClassifierType == ClassifierType.Class) )
            {
                IObject obj = null;
                if (N.MemberOf.Element != null)
                {
                    if (N.MemberOf.Element.ContentType == ContentType.Object)
                        obj = (IObject)N.MemberOf.Element;
                    else
                        throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Elrevia.Eco.Internal.Units.BoldOclConst.sUnknownTypeOfMemberOf, ((IModelElement)N.MemberOf.Element.UmlType).Name));
                }
				
                // The count check treats an empty object container the same as a null owner,
                // giving the default value.
                if (obj != null &&
                     ((IObjectContainer)obj).Count > 0)
		        {
                    if (N.Qualifier != null)
			        {
                        for (int QualInd = 0, __end = N.Qualifier.Count()-1; QualInd <= __end; QualInd++)
    			            N.Qualifier[QualInd].AcceptVisitor(this);
                        // Qualifier expressions are evaluated first because ResolveQualifiedObject
                        // only reads their current elements.
                        N.SetReferenceElement(ResolveQualifiedObject(this, ref loop, obj));
			        }
			        else
			        {
				        N.SetReferenceElement(((IFeatured)(obj)).Properties[N.MemberMeta]);
			        }
		        }
		        else
		        {
                    N.SetDefaultValue(fHelp);
                }
            }
            else if	(N.MemberOf.OclType.IsListType())
            {
                // The whole source list is loaded before the collect helpers read it by index.
                loop.OldObjectList = (IObjectList) N.MemberOf.Element;
                ((IElementCollection)loop.OldObjectList).EnsureRange(0, ((IObjectContainer)loop.OldObjectList).Count - 1);
                
                // Chooses the collector by member type: attributes collect each property, single
                // links keep only non-empty related objects, and multi links flatten all members.
                if (N.MemberType.IsPrimitiveType())
                {
                    N.SetOwnedElement(CollectMemberValues(ref loop, this));
                }
                else if (N.MemberType.IsObjectType())
                {
                    N.SetOwnedElement(CollectNonEmptyObjects(this, ref loop));
                }
                else if	(N.MemberType.IsListType())
                {
                    N.SetOwnedElement(CollectListMemberValues(this, ref loop));
                }
                else
		        {
			        throw new InvalidOperationException( String.Format(CultureInfo.CurrentCulture, Elrevia.Eco.Internal.Units.BoldOclConst.sUnknownTypeOfMember, N.MemberType.GetType().Name() ));
		        }
            }
            else
            {
                throw new InvalidOperationException( String.Format( CultureInfo.CurrentCulture, Elrevia.Eco.Internal.Units.BoldOclConst.sUnknownTypeOfMember, ((IModelElement)N.MemberOf.Element.UmlType).Name ));
            }
            // The member result is subscribed unless the node owns it, as in the list cases, where
            // SubScribeToElem skips it.
            SubScribeToElem(N);
        }
        /// <summary>
        /// Reads the current binding, subscribes to its value, and also subscribes the binding
        /// itself with the resubscribe subscriber, so rebinding the variable triggers
        /// resubscription.
        /// </summary>
        public override void VisitTBoldOclVariableReference(TBoldOclVariableReference N)
        {
            IElement Element;
            Element = N.VariableBinding.Element;
            N.SetReferenceElement(Element);
            if (Element != null)
                SubscribeToIElement(Element, N.Resubscribe);
            if (fSubscribers.ResubscribeSubscriber != null)
                N.VariableBinding.Subscribe(fSubscribers.ResubscribeSubscriber);
        }
        public override void VisitTBoldOclNamedEnumLiteral(TBoldOclNamedEnumLiteral N)
        {
            // Do Nothing
        }
        /// <summary>
        /// Each visit creates a new constant from the literal's enum value, converted to the
        /// matching OCL type.
        /// </summary>
        public override void VisitTBoldOclTypedEnumLiteral(TBoldOclTypedEnumLiteral N)
        {
            N.SetReferenceElement(fHelp.CreateNewConstant(fHelp.GetOclTypeFor(N.EnumType), N.EnumValue.EcoEnumerationLiteral.EnumValue));
        }
        public override void VisitTBoldOclStrLiteral(TBoldOclStrLiteral N)
        {
            // Literals are boxed once; later visits of the same node reuse the owned constant.
            if (N.Element == null)
                N.SetOwnedElement(fHelp.CreateNewConstant(fHelp.StringType, TBoxedString.Box(N.StrValue)));
        }
        public override void VisitTBoldOclNumericLiteral(TBoldOclNumericLiteral N)
        {
            // Numeric literals are stored as real values, using the float form of the number.
            if (N.Element == null)
                N.SetOwnedElement(fHelp.CreateNewConstant(fHelp.RealType, TBoxedFloat.Box(N.FloatValue)));
        }
        public override void VisitTBoldOclDateLiteral(TBoldOclDateLiteral N)
        {
            if (N.Element == null)
                N.SetOwnedElement(fHelp.CreateNewConstant(fHelp.DateTimeType, TBoxedDateTime.Box(N.DateValue)));
        }
        public override void VisitTBoldOclTimeLiteral(TBoldOclTimeLiteral N)
        {
            if (N.Element == null)
                N.SetOwnedElement(fHelp.CreateNewConstant(fHelp.TimeSpanType, TBoxedTimeSpan.Box(N.TimeValue)));
        }
        public override void VisitTBoldOclIntLiteral(TBoldOclIntLiteral N)
        {
            if (N.Element == null)
                N.SetOwnedElement(fHelp.CreateNewConstant(fHelp.IntegerType, TBoxedInteger.Box(N.IntValue)));
        }
        /// <summary>
        /// Builds the literal's collection on each visit. It is cleared first, so repeated
        /// evaluation does not append to the previous contents.
        /// </summary>
        public override void VisitTBoldOclCollectionLiteral(TBoldOClCollectionLiteral N)
        {
            if (!N.OwnsValue)
            {
                N.SetOwnedElement(fHelp.CreateNewVariable(N.OclType));
            }
            IElementCollection coll = (IElementCollection) N.Element;
            int i;
            int __end = 0;
            coll.Clear();
            // A range yields every integer from start to stop inclusive, so 1..3 gives 1, 2 and 3.
            // When start is greater than stop the collection is empty, and a bound with no value
            // throws at that bound's position.
            if (N.IsRange)
            {
                N.RangeStart.AcceptVisitor(this);
                N.RangeStop.AcceptVisitor(this);
                if (N.RangeStart.Element == null)
                    throw new EBoldOclRunTimeError(Elrevia.Eco.Internal.Units.BoldOclError.boertRangeNotAssigned, new object[] { N.RangeStart.Position }, default(EBoldOCLError.ErrorFlags));
                if (N.RangeStop.Element == null)
                    throw new EBoldOclRunTimeError(Elrevia.Eco.Internal.Units.BoldOclError.boertRangeNotAssigned, new object[] { N.RangeStop.Position }, default(EBoldOCLError.ErrorFlags));
                int start = TBoxedInteger.UnBox(N.RangeStart.Element.AsObject);
                __end = TBoxedInteger.UnBox( N.RangeStop.Element.AsObject);
                for (i = start; i <= __end; i++)
                    coll.Add(fHelp.CreateNewConstant(fHelp.IntegerType, TBoxedInteger.Box(i)));
            }
            else
            {
                // Listed elements are evaluated in order, and each element's value is added as it
                // stands.
                for (i = 0, __end = N.Elements.Count() - 1; i <= __end; i++)
                {
                    N.Elements[i].AcceptVisitor(this);
                    coll.Add(N.Elements[i].Element);
                }
            }
        }
        /// <summary>
        /// Subscribes only to referenced values. Type nodes, nodes without a value and nodes owning
        /// a value created here are skipped.
        /// </summary>
        public void SubScribeToElem(TBoldOclNode N)
        {
            if ((!N.IsTypeNode) && (N.Element != null) && (!N.OwnsValue))
                SubscribeToIElement(N.Element, N.Resubscribe);
        }
        /// <summary>
        /// The Resubscribe flag picks which subscriber of the current pair is used; if that
        /// subscriber is null, nothing is subscribed.
        /// </summary>
        public void SubscribeToIElement(IElement Element, bool Resubscribe)
        {
            if (Element != null)
            {
                ISubscriber subscriber;
                if (Resubscribe)
                    subscriber = fSubscribers.ResubscribeSubscriber;
                else
                    subscriber = fSubscribers.ValueChangeSubscriber;
                if (subscriber != null)
                    Element.SubscribeToValue((ISubscriber)subscriber);
            }
        }
        /// <summary>
        /// Gathers the qualifier values already evaluated on the member node. It subscribes to the
        /// whole property with resubscribe, because a change there alters which object the
        /// qualifiers select, and then looks up and subscribes to the matching element.
        /// </summary>
        private static IObject ResolveQualifiedObject(TBoldOclEvaluatorVisitor Self, ref OclLoopState loop, IObject Obj)
        {
            int qualifierCount = loop.OclMember.Qualifier.Count();
            IElement[] qualifierValues = new IElement[qualifierCount < 0 ? 0 : qualifierCount];
            for (int i = 0, __end = qualifierCount - 1; i <= __end; i++)
                qualifierValues[i] = loop.OclMember.Qualifier[i].Element;
            IElement property = ((IFeatured)Obj).Properties[loop.OclMember.MemberMeta];
            Self.SubscribeToIElement(property, true);
            return ((IQualifiedAccess)property).GetByQualifierAndSubscribe(qualifierValues, Self.fSubscribers);
        }
        /// <summary>
        /// Collects the member property of each object in the source list, in list order,
        /// subscribing to each one; the result has exactly one entry per source object.
        /// </summary>
        private static IElementCollection CollectMemberValues(ref OclLoopState loop, TBoldOclEvaluatorVisitor Self)
        {
            IElementCollection result = (IElementCollection)Self.fHelp.CreateNewVariable(loop.OclMember.OclType);
            for (int i = 0, __end = ((IObjectContainer)loop.OldObjectList).Count - 1; i <= __end; i++)
            {
                loop.LoopObject = loop.OldObjectList[i];
                IProperty property = ((IFeatured)loop.LoopObject).Properties[loop.OclMember.MemberMeta];
                result.Add(property);
                Self.SubscribeToIElement(property, loop.OclMember.Resubscribe);
            }
            return result;
        }
        /// <summary>
        /// Collects a multi-valued member across the list. With qualifiers, one resolved entry is
        /// added per object; without qualifiers, all members of all objects are appended in order.
        /// </summary>
        private static IElementCollection CollectListMemberValues(TBoldOclEvaluatorVisitor Self, ref OclLoopState loop)
        {
            // Related objects are requested for the whole list in one call, only when the list is
            // non-empty and the member is not derived.
            if (((IObjectContainer)loop.OldObjectList).Count > 0 && !loop.OclMember.MemberMeta.EcoStructuralFeature.IsDerived)
                loop.OldObjectList.EnsureRelatedObjects(loop.OclMember.MemberName);
            IElementCollection result = (IElementCollection)Self.fHelp.CreateNewVariable(loop.OclMember.OclType);
            if (loop.OclMember.Qualifier != null)
            {
                // Qualifiers are evaluated once, before the loop, so every object is looked up
                // with the same qualifier values.
                for (int QualInd = 0, __end = loop.OclMember.Qualifier.Count() - 1; QualInd <= __end; QualInd++)
                    loop.OclMember.Qualifier[QualInd].AcceptVisitor(Self);
            }
            for (int i = 0, __end = ((IObjectContainer)loop.OldObjectList).Count - 1; i <= __end; i++)
            {
                loop.LoopObject = loop.OldObjectList[i];
                if (loop.OclMember.Qualifier != null)
                {
                    result.Add(ResolveQualifiedObject(Self, ref loop, loop.LoopObject));
                }
                else
                {
                    IElementCollection members = (IElementCollection)((IFeatured)loop.LoopObject).Properties[loop.OclMember.MemberMeta];
                    Self.SubscribeToIElement(members, loop.OclMember.Resubscribe);
                    for (int j = 0, __memberEnd = members.Count - 1; j <= __memberEnd; j++)
                        result.Add(members[j]);
                }
            }
            // For derived members the loading of the collected result is requested after
            // collection instead of before it.
            if (loop.OclMember.MemberMeta.EcoStructuralFeature.IsDerived)
                result.EnsureRange(0, result.Count - 1);
            return result;
        }
        /// <summary>
        /// Collects a single-valued link across the list and drops empty ones. For three source
        /// objects where one link is unset, the result has two entries, although all three links
        /// are subscribed.
        /// </summary>
        private static IElementCollection CollectNonEmptyObjects(TBoldOclEvaluatorVisitor Self, ref OclLoopState loop)
        {
            if (((IObjectContainer)loop.OldObjectList).Count > 0)
                loop.OldObjectList.EnsureRelatedObjects(loop.OclMember.MemberName);
            IElementCollection result = (IElementCollection)Self.fHelp.CreateNewVariable(loop.OclMember.OclType);
            for (int i = 0, __end = ((IObjectContainer)loop.OldObjectList).Count - 1; i <= __end; i++)
            {
                loop.LoopObject = loop.OldObjectList[i];
                IObject related = (IObject)((IFeatured)loop.LoopObject).Properties[loop.OclMember.MemberMeta];
                Self.SubscribeToIElement(related, loop.OclMember.Resubscribe);
                if (((IObjectContainer)related).Count > 0)
                    result.Add(related);
            }
            return result;
        }
    }

    /// <summary>
    /// Holds a list of sort arguments together with one element.
    /// </summary>
    internal class DefaultHolder
    {
        public ArrayList SortArg;
        public IElement SortObj;
    }
}
