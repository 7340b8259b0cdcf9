namespace InventoryClassesUnit
{
    #region Using
    using System.ComponentModel;
    using System.Collections;
    #endregion
    [Elrevia.Delphi.TUnitName("InventoryClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(PickingListLabel))]
    public interface IPickingListLabelList :
                ICollection,  
                IEnumerable
    {
        [Browsable(false)]
        PickingListLabel this[int index]
        {
            get;
            set;
        }
    
        int Add(PickingListLabel value);
    
        bool Contains(PickingListLabel value);
    
        int IndexOf(PickingListLabel value);
    
        void Insert(int index, PickingListLabel value);
    
        void Remove(PickingListLabel value);
    
        void Clear();
    
        void RemoveAt(int index);
    }
    [Elrevia.Delphi.TUnitName("InventoryClassesUnit")]
    [Elrevia.Eco.UmlCodeAttributes.UmlCollection(typeof(BarcodePrint))]
    public interface IBarcodePrintList :
                ICollection,  
                IEnumerable
    {
        [Browsable(false)]
        BarcodePrint this[int index]
        {
            get;
            set;
        }
    
        int Add(BarcodePrint value);
    
        bool Contains(BarcodePrint value);
    
        int IndexOf(BarcodePrint value);
    
        void Insert(int index, BarcodePrint value);
    
        void Remove(BarcodePrint value);
    
        void Clear();
    
        void RemoveAt(int index);
    }
    
}
