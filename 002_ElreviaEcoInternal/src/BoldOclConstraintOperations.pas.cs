/*
 * Implements the OCL operation "constraints", which turns an object or a list of objects into a
 * list of evaluated constraints. Evaluate puts a new owned list on the result and reads the source
 * value. For each object in that value, it calls AddConstraintsOfClassAndSuperClasses with the
 * object's own UML class. That method evaluates each constraint body of the class on the object
 * through the OCL service, passes along the operation's subscribers, and then recurses into each
 * supertype.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using global::Elrevia.Eco.ObjectRepresentation;
using global::Elrevia.Eco.ObjectRepresentation.Impl;
using global::Elrevia.Eco.Ocl.Support;
using global::Elrevia.Eco.Subscription;
using global::Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
    /// <summary>
    /// Implementation for the Constraints-operation.
    /// </summary>
    [global::Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldOclConstraintOperations")]
    public class TBOS_Constraints : OclOperationBase
    {
        /// <summary>
        /// Evaluates and adds constraints of returns, for a class and all its superclasses.
        /// </summary>
        /// <param name="ResList">IElementCollection</param>
        /// <param name="Subject">IObjectInstance</param>
        /// <param name="ClassTypeInfo">IClass</param>
        /// <param name="Subscribers">SubscriberPair</param>
        private void AddConstraintsOfClassAndSuperClasses(IElementCollection ResList, IObjectInstance Subject, IClass ClassTypeInfo, SubscriberPair Subscribers)
        {
            // The result follows a fixed order: the class's own constraints come first, then each
            // supertype depth-first in SuperTypes index order. A supertype that can be reached by
            // more than one path is visited once per path, so its constraints are added once per
            // path.
            IDataType BooleanType;
            int i;
            {
                IConstraint TmpConstraint;
                IElement TmpRes;
                BooleanType = (IDataType)Support.BooleanType.UMLType;
                foreach (var TmpConstraint_loopVar in (IEnumerable)((IModelElement)ClassTypeInfo).Constraints)
                {
                    TmpConstraint = TmpConstraint_loopVar as IConstraint;
                    // The body is evaluated on Subject, and the block's value-change and
                    // resubscribe subscribers are handed to the evaluation as well.
                    TmpRes = Support.OclService.EvaluateAndSubscribe(Subject, TmpConstraint.Body.Body, Subscribers.ValueChangeSubscriber, Subscribers.ResubscribeSubscriber);
                    // Each entry is a Boolean-typed constant that holds the evaluated value
                    // together with the constraint and the object it came from.
                    ResList.Add(new ConstraintConstImpl(BooleanType, TmpRes.AsObject, TmpConstraint, Subject));
                }
                {
                    int _stop;
                    i = 0;
                    for (_stop = ((ICollection)((IClassifier)ClassTypeInfo).SuperTypes).Count - 1; i <= _stop; i++)
                    {
                        AddConstraintsOfClassAndSuperClasses(ResList, Subject, (IClass)((IClassifier)ClassTypeInfo).SuperTypes[i], Subscribers);
                    }
                }
            }
        }

        protected override void Init()
        {
            // The operation registers under the name "constraints" with one parameter, the source,
            // whose type entry is null, and a constraint-list result type.
            this.InternalInit("constraints", new IOclType[] { null }, Support.ConstraintListType);
        }

        public override void Evaluate(IOclOperationParameters Params)
        {
            IElementCollection GeneratedUniqueResultIdList;
            IObjectInstance SelfObj;
            // The result must own a fresh list before anything is added. A null source, or a
            // content type other than Object or ObjectList, leaves that list empty.
            Params.Result.SetOwnedElement((IElement)Support.CreateNewVariable(Params.Result.OclType));
            GeneratedUniqueResultIdList = Support.GetAsList(Params.Result);
            { 
                IElement GeneratedUniqueResultId;
                GeneratedUniqueResultId = Params.Values[0].Element;
                if (GeneratedUniqueResultId != null)
                {
                    if (GeneratedUniqueResultId.ContentType == ContentType.ObjectList)
                    {
                        foreach (var SelfLinkObj_loopVar in (IEnumerable)(IObjectList)GeneratedUniqueResultId)
                        {
                            SelfObj = SelfLinkObj_loopVar as IObjectInstance;
                            // Each object's own class is used, so objects of different classes in
                            // one list each get their own class's constraints, appended in list
                            // order.
                            AddConstraintsOfClassAndSuperClasses(GeneratedUniqueResultIdList, SelfObj, SelfObj.UmlClass, Params.SubscriberBlock);
                        }
                    }
                    else if (GeneratedUniqueResultId.ContentType == ContentType.Object)
                    {
                        SelfObj = ((IObject)GeneratedUniqueResultId).ObjectInstance;
                        AddConstraintsOfClassAndSuperClasses(GeneratedUniqueResultIdList, SelfObj, SelfObj.UmlClass, Params.SubscriberBlock);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the unit's class constructor before this type is used, so unit-level initialization
        /// happens first.
        /// </summary>
        static TBOS_Constraints()
        {
            // Link the associated unit objects
            RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldOclConstraintOperations).TypeHandle);
        }
    }
}
