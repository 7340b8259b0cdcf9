/*
 * Implements a set of OCL operations, each as a class whose Init registers the operation name, the
 * parameter types (the first being the source) and either a fixed result type or a rule for
 * deducing it from the source. Evaluate reads the arguments from Params.Values and writes the
 * answer into Params.Result, either by attaching an element (SetOwnedElement or
 * SetReferenceElement) or through Support helpers such as MakeNewString and MakeNewInteger. All
 * operations reach the model and runtime through the shared Support object, including its extent,
 * version, OCL and external-id services. Failures are raised as EBoldOclRunTimeError with a
 * message loaded from a resource key.
 */
namespace Elrevia.Eco.Internal
{
	using System;
	using System.Runtime.InteropServices;
    using Elrevia.Delphi;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Ocl;
    using Elrevia.Eco.UmlRt;
	using Elrevia.Eco.Ocl.ParserCore;
	using Elrevia.Eco.Ocl.Support;
    using Elrevia.Eco.Internal.Units;

    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAllInstancesAtTime")]
    internal partial class AllInstancesAtTimeOperation : OclOperationBase
    {
        /// <summary>
        /// The source is a type and the second argument is an integer; the result takes the type of
        /// the source.
        /// </summary>
        protected override void Init()
        {
            base.InternalInit("allInstancesAtTime",
				new IOclType[2]{Support.TypeType, Support.IntegerType},
				OclResultTypeDeduceMethod.TypeOfSource);
        }

        /// <summary>
        /// Builds the full instance list of the class from the extent service, then asks the
        /// version service for that list as it stood at the integer given as the second argument.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            int LitstringNo;
            LitstringNo = Support.GetAsInteger(Params.Values[1]);
            // Only classifiers whose ClassifierType is Class are accepted; any other kind of
            // classifier goes to the error in the outer else branch.
            if (Params.Values[0].ClassifierValue.ClassifierType == ClassifierType.Class)
            {
                IClass c;
                c = ((IClass)Params.Values[0].ClassifierValue);
                // Without an extent service there is no instance list to version, so evaluation
                // stops with a resource-based error instead of a null reference.
                if (!(Support.ExtentService == null))
                {
                    // The versioned list is attached with SetReferenceElement, not SetOwnedElement
                    // as the newly built results elsewhere in this file are.
                    Params.Result.SetReferenceElement(Support.VersionService.GetVersion(
						LitstringNo, (IElement)Support.ExtentService.AllInstances(c)));
                }
                else
                {
                    throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(
						typeof(BoldOclError),
						"Elrevia.Eco.Internal.BoldOclError:boertCantGetAllInstances"));
                }
            }
            else
            {                
                throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(
					typeof(BoldOclError),
					"Elrevia.Eco.Internal.BoldOclError:boertAllInstancesAtTimeOnlyOnClasses"));
            }
        }
    }

    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAllLoadedObjects")]
    internal partial class AllLoadedObjectsOperation : OclOperationBase
    {
        protected override void Init()
        {
            base.InternalInit("allLoadedObjects",
				new IOclType[1]{Support.TypeType},
				OclResultTypeDeduceMethod.TypeOfSource);
        }

        /// <summary>
        /// The classifier is cast straight to IClass with no ClassifierType check, so a non-class
        /// source fails at the cast rather than with one of the resource-based errors.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            IClass th;
            th = ((IClass)Params.Values[0].ClassifierValue);
            if (!(Support.ExtentService == null))
            {
                IObjectList ol;
                // Uses AllLoadedInstances rather than the AllInstances call made by
                // allInstancesAtTime.
                ol = Support.ExtentService.AllLoadedInstances(th);
                Params.Result.SetReferenceElement((IElement)ol);
            }
            else
            {
                throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(
					typeof(BoldOclError),
					"Elrevia.Eco.Internal.BoldOclError:boertCantGetAllLoadedObjects"));
            }
        }
    }

    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAllSubClasses")]
    internal partial class AllSubClassesOperation : OclOperationBase
    {
        protected override void Init()
        {
            // The result is a list of strings, so the operation returns class names rather than
            // the classes themselves.
            base.InternalInit("allSubClasses",
				new IOclType[1]{Support.TypeType},
				Support.StringListType);
        }

        /// <summary>
        /// Creates an empty string list, fills it by recursing from the source classifier, and
        /// attaches the filled list to the result as an owned element.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            // The holder is passed by ref so that every recursive call adds to the same list.
            ElementListHolder AResult = new ElementListHolder();
            AResult.List = (IElementCollection)Support.CreateNewVariable(Support.StringListType);
            CollectSubTypes(
				this, 
				ref AResult, 
				Params.Values[0].ClassifierValue);
            Params.Result.SetOwnedElement((IElement)AResult.List);
        }

        /// <summary>
        /// Depth-first and pre-order: a classifier's own name is added before its subtypes are
        /// visited, so the source class comes first. For example, if A has subtypes B and C and B
        /// has subtype D, the list is A, B, D, C. No duplicate check is made, so a class reachable
        /// along two paths is listed once per path. A null classifier ends that branch.
        /// </summary>
        private static void CollectSubTypes([In] AllSubClassesOperation Self, [In] ref ElementListHolder AResult, IClassifier
            ACl)
        {
            int i;
            int j;
            if (!(ACl == null))
            {
                IElementCollection th;
                th = AResult.List;
                th.Add(Self.Support.CreateNewConstant(Self.Support.StringType, 
					((IModelElement)ACl).Name));
                i = 0;
                // This loop runs over indexes 0 to Count-1. With 3 subtypes, j becomes 2 and then
                // 3, so the loop visits 0, 1 and 2; with none, j is -1 and the guard skips the
                // loop.
                j = ACl.SubTypes.Count - 1;
                int n_expr_1 = i;
                if (j >= n_expr_1)
                {
                    j++;
                    int i_loop_1;
                    for (i_loop_1 = n_expr_1; i_loop_1 != j; i_loop_1++)
                    {
                        CollectSubTypes(Self, ref AResult, ACl.SubTypes[i_loop_1]);
                    }
                }
            }
        }
    }

    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAllSuperTypes")]
    internal partial class AllSuperTypesOperation : OclOperationBase
    {
        protected override void Init()
        {
            base.InternalInit("allSuperTypes",
				new IOclType[1]{Support.TypeType},
				Support.StringListType);
        }

        /// <summary>
        /// Unlike allSubClasses, the list is attached to the result before it is filled.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            ElementListSnapshot AResult = new ElementListSnapshot();
            AResult.List = (IElementCollection)Support.CreateNewVariable(Support.StringListType);
            Params.Result.SetOwnedElement((IElement)AResult.List);
            CollectSuperTypes(
				this, 
				ref AResult, 
				Params.Values[0].ClassifierValue);
        }

        /// <summary>
        /// Post-order over direct supertypes: each supertype's own ancestors are added before its
        /// name, and the source classifier itself is never added. For example, C extends B and B
        /// extends A: the call for B adds A and then returns, after which B is added, giving A, B.
        /// A supertype reachable along two paths is added once per path.
        /// </summary>
        private static void CollectSuperTypes([In] AllSuperTypesOperation Self, [In] ref ElementListSnapshot AResult, IClassifier
            ACl)
        {
            int i;
            int j;
            if (!(ACl == null))
            {
                i = 0;
                j = ACl.SuperTypes.Count - 1;
                int n_expr_1 = i;
                if (j >= n_expr_1)
                {
                    j++;
                    int i_loop_1;
                    for (i_loop_1 = n_expr_1; i_loop_1 != j; i_loop_1++)
                    {
                        CollectSuperTypes(Self, ref AResult, ACl.SuperTypes[i_loop_1]);
                        AResult.List.Add(Self.Support.CreateNewConstant(Self.Support.StringType, 
							((IModelElement)ACl.SuperTypes[i_loop_1]).Name));
                    }
                }
            }
        }
    }

    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAppend")]
    internal partial class AppendOperation : OclOperationBase
    {
        protected override void Init()
        {
            base.InternalInit("append",
				new IOclType[2]{Support.ListType, Support.ObjectType},
				OclResultTypeDeduceMethod.TypeOfSource);
        }

        /// <summary>
        /// The result starts from the source list and gets Values[1].Element added to it. If the
        /// result is not a list, GetAsList returns null and nothing is added.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            Support.TransferOrClone(Params.Values[0], Params.Result);
            if (!(Support.GetAsList(Params.Result) == null))
            {
                Support.GetAsList(Params.Result).Add(Params.Values[1].Element);
            }
        }
    }

    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAsBag")]
    internal partial class AsBagOperation : AsCollectionOperationBase
    {
        protected override void Init()
        {
            // The argument type is ListType; SourceAsBag derives the result type from the source's
            // type.
            base.InternalInit("asBag",
				new IOclType[1]{Support.ListType},
				OclResultTypeDeduceMethod.SourceAsBag);
        }
    }

    internal abstract partial class AsCollectionOperationBase : OclOperationBase
    {
        /// <summary>
        /// Shared by asBag, asSequence and asSet. It creates a new empty element of the result type
        /// that each subclass's Init deduces, then copies the source into it with Assign. Any
        /// conversion therefore comes from the kind of the new element. A null source leaves the
        /// new collection empty.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            Params.Result.SetOwnedElement(Support.CreateNewVariable(Params.Result.OclType));
            if (Params.Values[0].Element != null)
            {                
                Params.Result.Element.Assign(Params.Values[0].Element);
            }
        }
    }

    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAsSequence")]
    internal partial class AsSequenceOperation : AsCollectionOperationBase
    {
        protected override void Init()
        {
            base.InternalInit("asSequence",
				new IOclType[1]{Support.ListType},
				OclResultTypeDeduceMethod.SourceAsSequence);
        }
    }
    
    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAsSet")]
    internal partial class AsSetOperation : AsCollectionOperationBase
    {
        protected override void Init()
        {
            base.InternalInit("asSet",
				new IOclType[1]{Support.ListType},
				OclResultTypeDeduceMethod.SourceAsSet);
        }
    }

    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpasString")]
    internal partial class AsStringOperation : OclOperationBase
    {
        protected override void Init()
        {
            // The null parameter type lets the source be any value, and type nodes are also
            // accepted.
            base.InternalInit("asString",
				new IOclType[1]{null},
				Support.StringType);
        }

        /// <summary>
        /// Picks the text by checking the kind of source in a fixed order, then stores it with
        /// MakeNewString.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            string str;
            // When the source is a type rather than a value, its classifier name is used.
            if (Params.Values[0].IsTypeNode)
                {
                    str = ((IModelElement)Params.Values[0].ClassifierValue).Name;

            }
            else
            {
                object valuedString;
                string DefaultStringRepresentation;
                IElement pRes;
                pRes = Params.Values[0].Element;
                // A missing element gives an empty string, while an element whose value is null
                // gives the literal <null>, so the two cases can be told apart.
                if (pRes == null)
                {
                    str = "";
                }
                else if (pRes.AsObject == null)
                {                    
                    str = "<null>";
                }
                else if (pRes.ContentType == Elrevia.Eco.ObjectRepresentation.ContentType.Primitive)
                {
                    str = pRes.AsObject.ToString();
                }
                else if (pRes.ContentType == ContentType.Collection)
                {
                    // Collections print as type name plus element count in parentheses. For
                    // example, a three-element collection whose UmlType is named X gives X(3), and
                    // the invariant culture keeps the digits the same under every locale.
                    str = (((IModelElement)pRes.UmlType).Name)  +  "("  + ((IElementCollection)(IElement)(pRes as IElementCollection)).Count.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
                }
                else if (pRes.ContentType == ContentType.ObjectList)
                {
                    str = (((IModelElement)pRes.UmlType).Name)  + "("  + ((IObjectContainer)(IElement)(pRes as IObjectList)).Count.ToString(  System.Globalization.CultureInfo.InvariantCulture) + ")";
                }
                else if (pRes.ContentType == ContentType.Tuple)
                {
                    str = "No string representation for tuples yet";
                }
                else
                {
                    // Any other content type is treated as an object, and its class's
                    // DefaultStringRepresentation expression, if set, decides the text.
                    DefaultStringRepresentation = ((IObjectContainer)(IElement)(IObject)pRes).UmlClass.EcoClass.DefaultStringRepresentation;
                    if (!string.IsNullOrEmpty(DefaultStringRepresentation))
                    {
                        // The expression is evaluated against the object itself, and the caller's
                        // value-change and resubscribe subscribers are passed along. If the
                        // evaluated value is null, an empty string is used.
                        valuedString = Support.OclService.EvaluateAndSubscribe(pRes, 
							DefaultStringRepresentation, Params.SubscriberBlock.ValueChangeSubscriber,
							Params.SubscriberBlock.ResubscribeSubscriber).AsObject;
                        if (valuedString != null)
                        {
                            str = valuedString.ToString();
                        }
                        else
                        {
                            str = "";
                        }
                    }
                    else
                    {
                        // When the class defines no default representation, the object prints as
                        // the name of its type.
                        str = ((IModelElement)pRes.UmlType).Name;
                    }
                }
            }

            Support.MakeNewString(Params.Result, str);
        }
    }

    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAssociationEnds")]
    internal partial class AssociationEndsOperation : OclOperationBase
    {
        protected override void Init()
        {
            // The argument is a type, and the result is a string list of feature names.
            base.InternalInit("associationEnds",
				new IOclType[1]{Support.TypeType},
				Support.StringListType);
        }

        /// <summary>
        /// The result list is created before the class check, then filled with the names of the
        /// AssociationEnd features in AllStructuralFeatures, in the order that list holds them.
        /// Other feature kinds are skipped.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            Params.Result.SetOwnedElement(Support.CreateNewVariable(Params.Result.OclType));
            if (Params.Values[0].ClassifierValue.ClassifierType == ClassifierType.Class)
            {
                int i;
                int j;
                IClass cl;
                cl = ((IClass)Params.Values[0].ClassifierValue);
                i = 0;
                j = cl.EcoClass.AllStructuralFeatures.Count - 1;
                int n_expr_1 = i;
                if (j >= n_expr_1)
                {
                    j++;
                    int i_loop_1;
                    for (i_loop_1 = n_expr_1; i_loop_1 != j; i_loop_1++)
                    {
                        IFeature f;
                        IElement s;
                        f = cl.EcoClass.AllStructuralFeatures[i_loop_1];
                        if (f.FeatureType == FeatureType.AssociationEnd)
                        {
                            s = Support.CreateNewVariable(Support.StringType);
                            s.AsObject = ((IModelElement)f).Name;
                            ((IElementCollection)Params.Result.Element).Add(s);
                        }
                    }
                }
            }
            else
            {
                // Raised for any non-class classifier. The message is formatted with a zero byte
                // and the classifier's name as its arguments.
                throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(
					typeof(BoldOclError),
					"Elrevia.Eco.Internal.BoldOclError:borteNonClassAttribute"), 
					(new object[]{(byte)0, ((IModelElement)Params.Values[0].ClassifierValue).Name}),
					default(EBoldOCLError.ErrorFlags));
            }
        }
    }
    
     [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpat")]
     internal class AtOperation : OclOperationBase
     {
         protected override void Init()
         {
             // The result type is the element type of the source list.
             base.InternalInit("at",
				 new IOclType[2]{Support.ListType, Support.IntegerType},
				 OclResultTypeDeduceMethod.ListElementTypeOfSource);
         }
         
         /// <summary>
         /// Indexing is 1-based: the integer argument minus one is used, so at(1) reads lCtx[0]. A
         /// null list gives the result's default value.
         /// </summary>
         public override void Evaluate(IOclOperationParameters Params)
         {
             int n;
             IElementCollection lCtx;
             IElement res = null;
             lCtx = Support.GetAsList(Params.Values[0]);
             if (lCtx == null)
             {
                 Params.Result.SetDefaultValue(Support);
             }
             else
             {
                 n = Support.GetAsInteger(Params.Values[1]) - 1;
                 try
                 {
                     // Any exception from indexing or cloning is swallowed, leaving res null. An
                     // out-of-range index, such as at(0) or at(Count+1), therefore yields a null
                     // owned element instead of an error. The result owns a clone of the element
                     // rather than the element itself.
                     res = ((IElement)lCtx[n].CloneValue(false));
                 }
                 catch (Exception)
                 {
                 }
                 Params.Result.SetOwnedElement(res);
             }
         }
     }
    
    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAtTime")]
    internal class AtTimeOperation : OclOperationBase
    {
        protected override void Init()
        {
            base.InternalInit("atTime",
				new IOclType[2]{Support.ObjectType, Support.IntegerType},
				OclResultTypeDeduceMethod.TypeOfSource);
        }
        
        /// <summary>
        /// Asks the version service for the single source element at the given integer. There is no
        /// null check on the service here, unlike allInstancesAtTime.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            int LitstringNo;
            LitstringNo = Support.GetAsInteger(Params.Values[1]);
            Params.Result.SetReferenceElement(Support.VersionService.GetVersion(LitstringNo,
				Params.Values[0].Element));
        }
    }
    
    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpAttributes")]
    internal class AttributesOperation : OclOperationBase
    {
        protected override void Init()
        {
            base.InternalInit("attributes",
				new IOclType[1]{Support.TypeType},
				Support.StringListType);
        }

        /// <summary>
        /// Works the same way as associationEnds, but keeps features whose FeatureType is
        /// Attribute. It raises the same borteNonClassAttribute error for non-class sources.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            Params.Result.SetOwnedElement(Support.CreateNewVariable(Params.Result.OclType));
            if (Params.Values[0].ClassifierValue.ClassifierType == ClassifierType.Class)
            {
                int i;
                int j;
                IClass cl;
                cl = ((IClass)Params.Values[0].ClassifierValue);
                i = 0;
                j = cl.EcoClass.AllStructuralFeatures.Count - 1;
                int n_expr_1 = i;
                if (j >= n_expr_1)
                {
                    j++;
                    int i_loop_1;
                    for (i_loop_1 = n_expr_1; i_loop_1 != j; i_loop_1++)
                    {
                        IFeature f;
                        IElement s;
                        f = cl.EcoClass.AllStructuralFeatures[i_loop_1];
                        if (f.FeatureType == FeatureType.Attribute)
                        {
                            s = Support.CreateNewVariable(Support.StringType);
                            s.AsObject = ((IModelElement)f).Name;
                            ((IElementCollection)Params.Result.Element).Add(s);
                        }
                    }
                }
            }
            else
            {
                throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(
					typeof(BoldOclError),
					"Elrevia.Eco.Internal.BoldOclError:borteNonClassAttribute"), 
					(new object[]{(byte)0, ((IModelElement)Params.Values[0].ClassifierValue).Name}),
					default(EBoldOCLError.ErrorFlags));
            }
        }
    }
    
    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpcollect")]
    internal class CollectOperation : OclOperationBase
    {
        protected override void Init()
        {
            // The result type is deduced from the first parameter and made a sequence.
            base.InternalInit("collect",
				new IOclType[2]{Support.ListType, null},
				OclResultTypeDeduceMethod.FirstParamAsSequence);
        }
        
        /// <summary>
        /// The result list is filled only from Values[0]: each element of a list source is appended
        /// in order, and a non-list source is appended as a single element. If the result is not a
        /// list, nothing is written.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            int i;
            int j;
            IElementCollection ResList;
            ResList = Support.GetAsList(Params.Result);
            if (!(ResList == null))
            {
                IElementCollection ACollection;
                ACollection = Support.GetAsList(Params.Values[0]);
                if (!(ACollection == null))
                {
                    i = 0;
                    j = ACollection.Count - 1;
                    int n_expr_1 = i;
                    if (j >= n_expr_1)
                    {
                        j++;
                        int i_loop_1;
                        for (i_loop_1 = n_expr_1; i_loop_1 != j; i_loop_1++)
                        {
						    ResList.Add(ACollection[i_loop_1]);
                        }
                    }
                }
                else
                {
                    ResList.Add(Params.Values[0].Element);
                }
            }
        }
    }
    
    [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpconcat")]
    internal class ConcatOperation : OclOperationBase
    {
        protected override void Init()
        {
            base.InternalInit("concat",
				new IOclType[2]{Support.StringType, Support.StringType},
				Support.StringType);
        }
        
        public override void Evaluate(IOclOperationParameters Params)
        {
            // Both arguments go through GetAsString and are joined in order with no separator.
            Support.MakeNewString(Params.Result, Support.GetAsString(
				Params.Values[0]) + Support.GetAsString(Params.Values[1]));
        }
    }
    
     [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpCount")]
    internal class CountOperation : OclOperationBase
    {
        protected override void Init()
        {
            base.InternalInit("count",
				new IOclType[2]{Support.ListType, null},
				Support.IntegerType);
            // Of the operations in this file, only count sets ArgsNeedCommonType.
            ArgsNeedCommonType = true;
        }
        
        /// <summary>
        /// Counts the elements for which IsEqual returns true against Values[1].Element. For
        /// example, counting a in [a, b, a] gives 2. A null list gives 0.
        /// </summary>
        public override void Evaluate(IOclOperationParameters Params)
        {
            int i;
            int j;
            int res;
            IElementCollection lCtx;
            IElement ToCount;
            res = 0;
            lCtx = Support.GetAsList(Params.Values[0]);
            if (lCtx == null)
            {
                Support.MakeNewInteger(Params.Result, 0);
            }
            else
            {
                ToCount = Params.Values[1].Element;
                i = 0;
                // The same index loop is used here: it covers 0 to Count-1 and is skipped when the
                // list is empty.
                j = lCtx.Count - 1;
                int n_expr_1 = i;
                if (j >= n_expr_1)
                {
                    j++;
                    int i_loop_1;
                    for (i_loop_1 = n_expr_1; i_loop_1 != j; i_loop_1++)
                    {
                        if (lCtx[i_loop_1].IsEqual(ToCount))
                            res = (res  + 1);
                    }
                }
                Support.MakeNewInteger(Params.Result, res);
            }
        }
    }

     [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpEmptyList")]
     internal class EmptyListOperation : OclOperationBase
     {
         protected override void Init()
         {
             base.InternalInit("emptyList",
				 new IOclType[1]{Support.TypeType},
				 OclResultTypeDeduceMethod.TypeOfSource);
         }
         
         /// <summary>
         /// Creates a new element of the type deduced from the source type and adds nothing to it,
         /// so the result is an empty collection of that type.
         /// </summary>
         public override void Evaluate(IOclOperationParameters Params)
         {
             Params.Result.SetOwnedElement(Support.CreateNewVariable(Params.Result.OclType));
         }
     }
    
     [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpexcluding")]
     internal class ExcludingOperation : OclOperationBase
     {
         protected override void Init()
         {
             base.InternalInit("excluding",
				 new IOclType[2]{Support.ListType, Support.ObjectType},
				 OclResultTypeDeduceMethod.TypeOfSource);
         }
         
         /// <summary>
         /// Copies or transfers the source into the result, then calls Remove a single time, and
         /// only when Contains finds the element. A non-list result or a missing element leaves the
         /// result as the copied source.
         /// </summary>
         public override void Evaluate(IOclOperationParameters Params)
         {
             IElementCollection anIterator;
             Support.TransferOrClone(Params.Values[0], Params.Result);
             anIterator = Support.GetAsList(Params.Result);
             if (!(anIterator == null)
                 && anIterator.Contains(Params.Values[1].Element))
             {
                 anIterator.Remove(Params.Values[1].Element);
             }
         }
     }
     
     [EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpExisting")]
     internal class ExistingOperation : OclOperationBase
     {
         protected override void Init()
         {
             // The argument must be an object, and the result is a boolean.
             base.InternalInit("existing",
				 new IOclType[1]{Support.ObjectType},
				 Support.BooleanType);
         }
         
         public override void Evaluate(IOclOperationParameters Params)
         {
             // The result is the negation of the object's Deleted flag, so existing returns false
             // for a deleted object; a non-object argument fails at the cast.
             Support.MakeNewBoolean(Params.Result, !((IObject)Params.Values[0].Element).Deleted);
         }
     }
     
	[EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpExternalId")]
	internal class ExternalIdOperation : OclOperationBase
	{
		protected override void Init()
		{
			base.InternalInit("externalId",
				new IOclType[1]{Support.ObjectType},
				Support.StringType);
		}
         
		/// <summary>
		/// The string comes from the external-id service for the source object. A non-object
		/// argument fails at the IObject cast.
		/// </summary>
		public override void Evaluate(IOclOperationParameters Params)
		{
			Support.MakeNewString(Params.Result, 
				Support.ExternalIdService.IdForObject((IObject)Params.Values[0].Element));
		}
	}
}
