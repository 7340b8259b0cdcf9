namespace Elrevia.Eco.Internal {
    using System;
    using System.Collections;
    using Elrevia.Eco.Interfaces;
    using Elrevia.Eco.Internal.CoreGate;
    using Elrevia.Delphi;

    using Elrevia.Eco.Internal.Units;


    [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldLinks")]
    public sealed class CacheMultilinkFetchedValueAdapter : CacheMultilinkAdapter {
        
        private ArrayList GetList() {
            // Re-reads the old (last fetched) contents from the cache on every call, so each
            // member sees the current cache state rather than a snapshot.
            // A list that holds nothing yet (a barcode made and saved here, then deleted) has no partners.
            ArrayList result = ((ArrayList)(fListController.GetOldMemberContent(fListController.OwningCache.GetObjectContents(fOwningObject)))) ?? new ArrayList();
            return result;
        }
        
        public override bool Contains(object value) {
            // A value not implementing IDefaultCacheLocatorInternal throws InvalidCastException;
            // null passes the cast.
            bool result = GetList().Contains(((IDefaultCacheLocatorInternal)(value)));
            return result;
        }
        
        public override int IndexOf(object value) {
            int result = GetList().IndexOf(((IDefaultCacheLocatorInternal)(value)));
            return result;
        }
        
        public override object get_Item(int index) {
            object result = GetList()[index];
            return result;
        }
        
        public override int get_Count() {
            int result = GetList().Count;
            return result;
        }
        static CacheMultilinkFetchedValueAdapter() {
            // Runs the BoldLinks unit initialization before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldLinks).TypeHandle);
        }
        public CacheMultilinkFetchedValueAdapter(IDefaultCacheLocatorInternal OwningObject, TBoldAbstractObjectListController ListController) : 
                base(OwningObject, ListController) {
        }
    }
}
