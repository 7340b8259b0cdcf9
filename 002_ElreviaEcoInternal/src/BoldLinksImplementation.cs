namespace Elrevia.Eco.Internal {
    using System;
    using System.Collections;
    using Elrevia.Eco.Internal.CoreGate;
    using Elrevia.Eco.Subscription;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco.ObjectRepresentation;

    /// <summary>
    /// A multi-link, indirect relative to given object and an association object. 
    /// (Q1.r.a=Q2.r:O)
    /// </summary>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldLinks")]
    public sealed partial class TBoldIndirectMultiLinkController : TBoldMainMultiLinkController, IIndirectController, IOtherEndController {
        /// <summary>
        /// Manipulates a relation (not persistence to cache!)
        /// </summary>
        /// <param name="OldLocator">Locator to remove as related</param>
        public void Unlink_cache(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject) {
            // The link-object list and the related-object list are kept index-parallel, so the
            // position found in the link list is the one to drop from both.
            int i = GetEnsuredLinkLocatorList(OwningObject).IndexOf(OldLocator);
            // Removing from the link list first leaves index i valid for the content list, because
            // both lists shrink at the same slot. If OldLocator is absent, i is -1 and RemoveAt
            // throws.
            GetEnsuredLinkLocatorList(OwningObject).RemoveAt(i);
            GetEnsuredContentAsLocatorList(OwningObject).RemoveAt(i);
            ValueChanged(OwningObject);
        }

        /// <summary>
        /// Manipulates a relation (not persistence to cache!)
        /// </summary>
        /// <param name="OldLocator">Locator to remove as related</param>
        public void Unlink_fetched(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject) {
            // Operates on the saved old values, not the current lists, so both old lists must stay
            // index-parallel in the same way as the current ones.
            int i = ((ArrayList)fControllerPointingToAssociationClass.GetOldMemberContent(OwningCache.GetObjectContents(OwningObject))).IndexOf(OldLocator);
            if (i < 0) return; // a link object saved new is not yet in the fetched lists
            ((ArrayList)GetOldMemberContent(OwningCache.GetObjectContents(OwningObject))).RemoveAt(i);
            ((ArrayList)fControllerPointingToAssociationClass.GetOldMemberContent(OwningCache.GetObjectContents(OwningObject))).RemoveAt(i);
        }

        /// <summary>
        /// Manipulates a relation (persistence to cache!)
        /// </summary>
        /// <param name="OldLocator">Locator to remove as related</param>
        public void Unlink_fcache(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject) {
            // PreChange runs before any list is touched so the state before the removal can be
            // recorded first.
            PreChange(OwningObject);
            // Unlike Unlink_cache this removes by value, so an absent locator is ignored rather
            // than raising an error.
            GetEnsuredLinkLocatorList(OwningObject).Remove(OldLocator);
            // The related object is found through the link object, whose locator is still readable
            // after its removal from the link list.
            IDefaultCacheLocatorInternal Locator = GetLinkObjectOtherLinkLocator(OldLocator);
            // A link object whose far end is unset has no related object, and the content list is
            // left as it is.
            if (Locator != null) {
                GetEnsuredContentAsLocatorList(OwningObject).Remove(Locator);
            }
            ValueChanged(OwningObject);
        }
          /// <summary>
          /// Manipulates a relation (not persistence to cache!)
          /// </summary>
          /// <param name="NewLocator">Locator to add as related</param>
        public void LinkTo_cache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject) {
          // The link object is added first, so its list always holds at least as many entries as
          // the related-object list.
          fControllerPointingToAssociationClass.InternalAddLocator(OwningObject, NewLocator);
          // A null result means the link object points at nothing yet, and only the link list
          // grows.
          IDefaultCacheLocatorInternal Locator = GetLinkObjectOtherLinkLocator(NewLocator);
          if (Locator != null) {
              InternalAddLocator(OwningObject, Locator);
          }
          ValueChanged(OwningObject);
        }


        /// <summary>
        /// Manipulates a relation (persistence to cache!)
        /// </summary>
        /// <param name="NewLocator">Locator to add as related</param>
        public void LinkTo_fcache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject) {
            // Holds the order number to be given to the newly appended link object.
            int TempOrderNo;
          // PreChange precedes the additions so the pre-link state is captured.
          PreChange(OwningObject);
          EnsureOrder(OwningObject);
          fControllerPointingToAssociationClass.InternalAddLocator(OwningObject, NewLocator);
          IDefaultCacheLocatorInternal Locator = GetLinkObjectOtherLinkLocator(NewLocator);
          if (Locator != null) {
              InternalAddLocator(OwningObject, Locator);
          }
          // Order numbers live on the link objects themselves, not on the related objects.
          if (AssociationEnd.Ordering == OrderingKind.Ordered) { 
            // Assigns new Locator a proper order number
            int MX = GetCount(OwningObject);
              // Example: with order numbers 0, 3, 7 already present, MX is 4 and the new link
              // object gets 7 + 1 = 8. A lone entry gets 0.
              if (MX > 1) {
                  TempOrderNo = GetLinkObjectOwnLinkOrderNo(MX - 2, OwningObject) + 1;
              } else {
                  TempOrderNo = 0;
              }
              // The new link object sits at index MX - 1 because InternalAddLocator appended it to
              // the end of the link list.
              SetLinkObjectOwnLinkOrderNo(MX - 1, OwningObject, TempOrderNo); // Last element
          } // if

          // Listeners are notified only after the order number is in place, so they never see an
          // unnumbered last entry.
          ValueChanged(OwningObject);
        }


        /// <summary>
        /// Restores fetched, not modified cache from the given locator
        /// </summary>
        /// <param name="NewLocator">Locator to add as related</param>
        public void LinkTo_fetched(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject) {
            ((ArrayList)GetOldMemberContent(OwningCache.GetObjectContents(OwningObject))).Add(GetLinkObjectOtherLinkLocator(NewLocator));
            ((ArrayList)fControllerPointingToAssociationClass.GetOldMemberContent(OwningCache.GetObjectContents(OwningObject))).Add(NewLocator);
        }

        /// <summary>
        /// Manipulates a relation (persistence to cache!)
        /// </summary>
        /// <param name="ReferredLocator">Locator to add as related</param>
        public void AdjustIndirectAdd(IDefaultCacheLocatorInternal ReferredLocator, IDefaultCacheLocatorInternal OwningObject) {
            // Adds only to the related-object list. The link-object list is left for another
            // controller to keep in step.
            InternalAddLocator(OwningObject, ReferredLocator);
        } // AdjustIndirectAdd


        /// <summary>
        /// Manipulates a relation (persistence to cache!)
        /// </summary>
        /// <param name="ReferredLocator">Locator to remove as related</param>
        public void AdjustIndirectRemove(IDefaultCacheLocatorInternal ReferredLocator, IDefaultCacheLocatorInternal OwningObject) {
            // Removes by value, so a locator that is not present leaves the list unchanged.
            GetEnsuredContentAsLocatorList(OwningObject).Remove(ReferredLocator);
        } // AdjustIndirectRemove


        /// <summary>
        /// Gets order number of link object itself, internal function. NOTE! The argument is an index in the intermediate collection!
        /// </summary>
        /// <param name="Index">Index</param>
        private int GetLinkObjectOwnLinkOrderNo(int Index, IDefaultCacheLocatorInternal OwningObject) {
            // Index counts positions in the link-object list, not in the related-object list.
            int result;
            IDefaultCacheLocatorInternal LinkObject = (IDefaultCacheLocatorInternal)GetEnsuredLinkLocatorList(OwningObject)[Index];
            // The order number is read from the link object's end that points back at the owning
            // object.
            result = fAssociationClassEndPointingHereController.GetOrderNo(LinkObject);
            return result;
        } // GetLinkObjectOwnLinkOrderNo


        /// <summary>
        /// Sets order number of link object itself, internal function
        /// </summary>
        /// <param name="Index">Index</param>
        /// <param name="Value">Value</param>
        private void SetLinkObjectOwnLinkOrderNo(int Index, IDefaultCacheLocatorInternal OwningObject, int Value) {
            // Index must be a valid position in the link-object list, otherwise the indexer
            // throws.
            IDefaultCacheLocatorInternal LinkObject = (IDefaultCacheLocatorInternal)GetEnsuredLinkLocatorList(OwningObject)[Index];
            fAssociationClassEndPointingHereController.SetOrderNo(LinkObject, Value);
        } // SetLinkObjectOwnLinkOrderNo


        /// <summary>
        /// Gets locator of the link object on the other side of the LinkObject
        /// </summary>
        /// <param name="LinkObjectLocator"></param>
        /// <returns></returns>
        private IDefaultCacheLocatorInternal GetLinkObjectOtherLinkLocator(IDefaultCacheLocatorInternal LinkObjectLocator) {
            // Returns null when the link object's far end is unset.
            IDefaultCacheLocatorInternal result = fAssociationClassEndPointingAwayController.GetContentsAsLocator(LinkObjectLocator);
            return result;
        } // GetLinkObjectOtherLinkLocator

        /// <summary>
        /// Both this end and the end pointing to the association class report a change, so
        /// subscribers to either see it.
        /// </summary>
        protected override void Changed(IDefaultCacheLocatorInternal Loc) {
            base.Changed(Loc);
            // The extra notification covers the association-class end, whose list is changed
            // together with this one.
            OwningCache.MemberChanged(Loc, AssociationEnd.EcoAssociationEnd.EndPointingToAssociationClass);
        } // Changed


        /// <summary>
        /// Returns true for fewer than two entries and for unordered ends.
        /// </summary>
        protected override bool IsInOrder(IDefaultCacheLocatorInternal OwningObject) {
            int i, n;
            bool result = true;
            int tempO, O2;
            int count = GetCount(OwningObject);
            if ((count >= 2) && (AssociationEnd.Ordering == OrderingKind.Ordered)) {
                // Starting at int.MinValue means the first compared entry always passes.
                tempO = int.MinValue;
                // The loop begins at index 0, so the order number of every entry is compared.
                for (i = 0, n = count - 1; i <= n; i++) {
                    O2 = GetLinkObjectOwnLinkOrderNo(i, OwningObject);
                    // Link objects whose contents are not loaded are skipped, so the check covers
                    // only loaded entries.
                    if (OwningCache.GetObjectContents((IDefaultCacheLocatorInternal)GetEnsuredLinkLocatorList(OwningObject)[i]) != null) {
                        // Equal order numbers count as in order.
                        result = tempO <= O2;
                        if (!result) {
                            break;
                        }
                        tempO = O2;
                    }
                } // for
            } // if
            return result;
        } // IsInOrder


        /// <summary>
        /// Both lists are sorted by the same keys so they stay index-parallel afterwards.
        /// </summary>
        protected override void Resort(IDefaultCacheLocatorInternal OwningObject) {
            int i, n;
            int count = GetCount(OwningObject);
            int[] indices = null;
            int[] O2 = null;
            if (count >= 2) {  // Sort only needed if there are at least two elements
                indices = new int[count];
                // A separate copy is needed because ResortContents may change the array it is
                // given. The second sort must start from the unchanged keys.
                O2 = new int[count];
                for (i = 0, n = count - 1; i <= n; i++) {
                    indices[i] = GetLinkObjectOwnLinkOrderNo(i, OwningObject);
                    O2[i] = indices[i];
                }

                // The order numbers were all read before either sort runs, while the two lists
                // still line up index for index.
                ResortContents(OwningObject, indices);
                fControllerPointingToAssociationClass.ResortContents(OwningObject, O2);
                ValueChanged(OwningObject);
            } // if
        } // Resort



        /// <summary>
        /// Gets the List with the locators for the link objects (and ensures that they are activated)
        /// </summary>
        public ArrayList GetEnsuredLinkLocatorList(IDefaultCacheLocatorInternal OwningObject) {
            // The list belongs to the controller for the end pointing to the association class, so
            // this class shares it and does not own a copy.
            ArrayList result = fControllerPointingToAssociationClass.GetEnsuredContentAsLocatorList(OwningObject);
            return result;
        } // GetEnsuredLinkLocatorList


        /// <summary>
        /// The count is taken from the link-object list, which holds at least as many entries as
        /// the related-object list.
        /// </summary>
        public override int GetCount(IDefaultCacheLocatorInternal OwningObject) {
            // This uses the non-ensuring getter, so a list that was never created counts as 0.
            ArrayList list = fControllerPointingToAssociationClass.GetContentAsLocatorList(OwningObject);
            if (list != null) {
                return list.Count;
            }
            return 0;
        } // GetCount


        /// <summary>
        /// After bringing the list into order this always returns null. The cloned MemberList is
        /// never used.
        /// </summary>
        public override IObject GetLocatorByQualifiersAndSubscribe(IElement[] MemberList, SubscriberPair SubscriberBlock, IDefaultCacheLocatorInternal OwningObject) {
            MemberList = (IElement[])MemberList.Clone();
            EnsureOrder(OwningObject);
            IObject result = null;
            return result;
        } // GetLocatorByQualifiersAndSubscribe


        public override void FreeContent() {
        }


        /// <summary>
        /// The old values of both lists are saved together so the undo state keeps them
        /// index-parallel.
        /// </summary>
        public override void SaveOldValue(object[] ObjectContents) {
            CopyOldLocatorList(ObjectContents);
            fControllerPointingToAssociationClass.SaveOldValue(ObjectContents);
        } // SaveOldValue


        /// <summary>
        /// The old values of both lists are cleared together, matching SaveOldValue.
        /// </summary>
        public override void ClearOldValue(object[] ObjectContents) {
            RemoveOldMemberContent(ObjectContents);
            fControllerPointingToAssociationClass.ClearOldValue(ObjectContents);
        } // ClearOldValue


        /// <summary>
        /// Runs after all member policies exist, so the peer controllers can be looked up here. The
        /// methods above need them and must not be called before.
        /// </summary>
        public override void Pass2() {
            base.Pass2();
            // The association-class end is looked up on Owner, while the two ends of the
            // association class are looked up on OwningCache.
            fControllerPointingToAssociationClass = (TBoldLinkObjectListController)Owner.GetMemberPolicy(AssociationEnd.EcoAssociationEnd.EndPointingToAssociationClass);
            fAssociationClassEndPointingAwayController = (TBoldLinkObjectSingleLinkController)OwningCache.GetMemberPolicy(AssociationEnd.EcoAssociationEnd.AssociationClassEndPointingAway);
            fAssociationClassEndPointingHereController = (TBoldLinkObjectSingleLinkController)OwningCache.GetMemberPolicy(AssociationEnd.EcoAssociationEnd.AssociationClassEndPointingHere);
        } // Pass2

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class IndirectMultiLinkControllerFactory : TBoldMainMultiLinkController.MultiLinkControllerFactory {
            public IndirectMultiLinkControllerFactory() : base() {
                // Binds this factory to the controller type it builds.
                this.FInstanceTypeHandle = typeof(TBoldIndirectMultiLinkController).TypeHandle;
                this.FClassParent = TBoldMainMultiLinkController.MultiLinkControllerFactory.aqr;
            }

            static IndirectMultiLinkControllerFactory() {
                // Static construction publishes the single factory instance in ara, so it exists
                // before anything reads ara.
                ara = new TBoldIndirectMultiLinkController.IndirectMultiLinkControllerFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBoldIndirectMultiLinkController).TypeHandle);
            }

            /// <summary>
            /// Each call returns a new controller, and no instances are shared.
            /// </summary>
            public virtual object Create(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex) {
                object result = new TBoldIndirectMultiLinkController(Owner, AssociationEnd, MemberContentIndex, FlagIndex);
                return result;
            }
        } // IndirectMultiLinkControllerFactory

        static TBoldIndirectMultiLinkController() {
            // Forces the unit's class constructor to run before this type is used, so unit-level
            // setup comes first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldLinks).TypeHandle);
        }

        public TBoldIndirectMultiLinkController(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex) : base(Owner, AssociationEnd, MemberContentIndex, FlagIndex) {
        }

        /// <summary>
        /// Re-exposes base PreChange, so it can serve as the implementation of
        /// IIndirectController.PreChange.
        /// </summary>
        protected void PreChange(IDefaultCacheLocatorInternal Loc) {
            base.PreChange(Loc);
        }

        /// <summary>
        /// The explicit interface implementation lets other controllers trigger PreChange through
        /// the interface.
        /// </summary>
        void IIndirectController.PreChange(IDefaultCacheLocatorInternal Loc) {
            this.PreChange(Loc);
        }
    } // TBoldIndirectMultiLinkController 


    /// <summary>
    /// A Multilink in the singular direction (n) with direct link to the other object, for link object
    /// n.r=I1.r
    /// </summary>
    /// <exclude/>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldLinks")]
    public sealed partial class TBoldDirectMultiLinkController : TBoldMainMultiLinkController, IOtherEndController {
        /// <summary>
        /// <para>Manipulates cache and relation (not persistence)</para>
        /// <para>Removes locator and associated content</para>
        /// </summary>
        /// <param name="OldLocator">Locator to remove</param>
        public void Unlink_cache(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject) {
            // Removes by value, so an absent locator is ignored.
            GetEnsuredContentAsLocatorList(OwningObject).Remove(OldLocator);
            ValueChanged(OwningObject);
        }

        /// <summary>
        /// <para>Manipulates cache and relation (persistence)</para>
        /// <para>Removes locator and associated content</para>
        /// </summary>
        /// <param name="OldLocator">Locator to remove</param>
        public void Unlink_fcache(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject) {
            // PreChange comes before the removal so the old state is recorded.
            PreChange(OwningObject);
            GetEnsuredContentAsLocatorList(OwningObject).Remove(OldLocator);
            ValueChanged(OwningObject);
        }

        /// <summary>
        /// Removes locator but not associated content
        /// </summary>
        /// <param name="OldLocator">Locator to remove</param>
        public void Unlink_fetched(IDefaultCacheLocatorInternal OldLocator, IDefaultCacheLocatorInternal OwningObject) {
            ((ArrayList)GetOldMemberContent(OwningCache.GetObjectContents(OwningObject))).Remove(OldLocator);
        }

        /// <summary>
        /// <para>Manipulates cache and relation (not persistence)</para>
        /// <para>Adds relation between source and use-object locators</para>
        /// <para>If Ordered collection adds locator at the end</para>
        /// </summary>
        /// <param name="NewLocator">Locator to add</param>
        public void LinkTo_cache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject) {
            InternalAddLocator(OwningObject, NewLocator);
            ValueChanged(OwningObject);
        }

        /// <summary>
        /// <para>Manipulates cache and relation (persistence)</para>
        /// <para>Adds relation between source and use-object locators</para>
        /// <para>If Ordered collection adds locator at the end</para>
        /// </summary>
        /// <param name="NewLocator">Locator to add</param>
        public void LinkTo_fcache(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject) {
            // PreChange runs first so the old value is captured before reordering or adding.
            PreChange(OwningObject);
            // The list is ordered before appending, so the number derived from index MX - 2 is the
            // highest so far.
            EnsureOrder(OwningObject);

            InternalAddLocator(OwningObject, NewLocator);

            if (AssociationEnd.Ordering == OrderingKind.Ordered) { 
                // Manipulates data and cache persistently
                int MX = GetCount(OwningObject);
                int TempOrderNo;
                if (MX > 1) {
                    // Example: with order numbers 2, 5 present, the new entry gets 5 + 1 = 6. When
                    // the list was empty, it gets 0.
                    TempOrderNo = GetOtherEndOrderNo(MX - 2, OwningObject) + 1;
                } else {
                    TempOrderNo = 0;
                }
                // Here the number is stored on the opposite single-link end of the related object
                // itself, since there is no link object.
                SetOtherEndOrderNo(MX - 1, OwningObject, TempOrderNo); // Last element
            } // if

            ValueChanged(OwningObject);
        }

        /// <summary>
        /// Adds to fetched, not modified content; without a kept old value that is the current list,
        /// which already holds an object linked and then saved
        /// </summary>
        /// <param name="NewLocator">Locator to add</param>
        public void LinkTo_fetched(IDefaultCacheLocatorInternal NewLocator, IDefaultCacheLocatorInternal OwningObject) {
            ArrayList fetched = (ArrayList)GetOldMemberContent(OwningCache.GetObjectContents(OwningObject));
            if (!fetched.Contains(NewLocator))
                fetched.Add(NewLocator);
        }

        /// <summary>
        /// Returns the order number of the related object at the given index
        /// </summary>
        /// <param name="Index">Index</param>
        protected int GetOtherEndOrderNo(int Index, IDefaultCacheLocatorInternal OwningObject) {
            int result;
            // The locator here is the related object itself, whatever the variable name suggests.
            IDefaultCacheLocatorInternal LinkObject = (IDefaultCacheLocatorInternal)GetEnsuredContentAsLocatorList(OwningObject)[Index];
            result = fOppositeEndController.GetOrderNo(LinkObject);
            return result;
        } // GetOtherEndOrderNo

        /// <summary>
        /// Sets the order number of the related object at the given index
        /// </summary>
        /// <param name="Index">Index</param>
        /// <param name="Value">Value</param>
        protected void SetOtherEndOrderNo(int Index, IDefaultCacheLocatorInternal OwningObject, int Value) {
            IDefaultCacheLocatorInternal LinkObject = (IDefaultCacheLocatorInternal)GetEnsuredContentAsLocatorList(OwningObject)[Index];
            fOppositeEndController.SetOrderNo(LinkObject, Value);
        }

        protected override bool IsInOrder(IDefaultCacheLocatorInternal OwningObject) {
            int i, n, O1, O2;
            bool result = true;
            int count = GetCount(OwningObject);
            // Returns true for fewer than two entries or when the end is unordered. Equal order
            // numbers count as in order.
            if ((count >= 2) && (AssociationEnd.Ordering == OrderingKind.Ordered)) {
                O1 = GetOtherEndOrderNo(0, OwningObject);
                for (i = 1, n = count - 1; i <= n; i++) {
                    O2 = GetOtherEndOrderNo(i, OwningObject);
                    result = O1 <= O2;
                    if (!result) {
                        break;
                    }
                    O1 = O2;
                } // for
            } // if
            return result;
        } // IsInOrder


        /// <summary>
        /// The single list is sorted by the order numbers stored on the related objects.
        /// </summary>
        protected override void Resort(IDefaultCacheLocatorInternal OwningObject) {
            int i, n;
            int count = GetCount(OwningObject);
            int[] indices = null;
            if (count >= 2) {  // Sort only needed if there are at least two elements
                indices = new int[count];
                for (i = 0, n = count - 1; i <= n; i++) {
                    indices[i] = GetOtherEndOrderNo(i, OwningObject);
                }

                ResortContents(OwningObject, indices);
            } // if
        } // Resort

        public override int GetCount(IDefaultCacheLocatorInternal OwningObject) {
            // A list that was never created counts as 0, and no list is created here.
            ArrayList list = GetContentAsLocatorList(OwningObject);
            if (list != null) {
                return list.Count;
            }
            return 0;
        } // GetCount

        public override void SaveOldValue(object[] ObjectContents) {
            CopyOldLocatorList(ObjectContents);
        }

        public override void ClearOldValue(object[] ObjectContents) {
            RemoveOldMemberContent(ObjectContents);
        }

        /// <summary>
        /// After ensuring order this always returns null. The cloned MemberList and the fetched
        /// list are not used.
        /// </summary>
        public override IObject GetLocatorByQualifiersAndSubscribe(IElement[] MemberList, SubscriberPair SubscriberBlock, IDefaultCacheLocatorInternal OwningObject) {
            MemberList = (IElement[])MemberList.Clone();
            EnsureOrder(OwningObject);
            ArrayList list = GetEnsuredContentAsLocatorList(OwningObject);
            IObject result = null;
            return result;
        }


        public override void FreeContent() {
        }

        public override void Pass2() {
            base.Pass2();
            // The opposite end must be a direct single link. The cast throws otherwise, and the
            // order-number methods depend on it.
            fOppositeEndController = (TBoldDirectSingleLinkController)OwningCache.GetMemberPolicy(AssociationEnd.OppositeEnd);
        }

        static TBoldDirectMultiLinkController() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldLinks).TypeHandle);
        }

        public TBoldDirectMultiLinkController(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex) : base(Owner, AssociationEnd, MemberContentIndex, FlagIndex) {
        }
        #region Nested type: DirectMultiLinkControllerFactory

        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class DirectMultiLinkControllerFactory : TBoldMainMultiLinkController.MultiLinkControllerFactory {
            public DirectMultiLinkControllerFactory() : base() {
                this.FInstanceTypeHandle = typeof(TBoldDirectMultiLinkController).TypeHandle;
                this.FClassParent = TBoldMainMultiLinkController.MultiLinkControllerFactory.aqr;
            }

            static DirectMultiLinkControllerFactory() {
                // Static construction publishes the single factory instance in arb.
                arb = new TBoldDirectMultiLinkController.DirectMultiLinkControllerFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBoldDirectMultiLinkController).TypeHandle);
            }

            public virtual object Create(ClassCachePolicy Owner, IAssociationEnd AssociationEnd, int MemberContentIndex, int FlagIndex) {
                object result = new TBoldDirectMultiLinkController(Owner, AssociationEnd, MemberContentIndex, FlagIndex);
                return result;
            }
        } // DirectMultiLinkControllerFactory

        #endregion
    } // TBoldDirectMultiLinkController 
} // Elrevia.Eco.Internal
