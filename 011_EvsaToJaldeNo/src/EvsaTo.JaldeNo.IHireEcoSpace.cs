/*
 * Declares a contract that extends IEcoServiceProvider with one method, UpdateDatabase, and eight
 * read-only service properties. Through these, callers reach the persistence, dirty-list, undo,
 * type-system, OCL, OCL-PS, object-factory and variable-factory services directly.
 */
#pragma warning disable 414
namespace EvsaTo.JaldeNo {

    [global::Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.IHireEcoSpace")]
    public interface IHireEcoSpace : global::Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider {
        

        void UpdateDatabase();
        
        /// <summary>
        /// Every service property carries Browsable(false), which keeps it out of a visual
        /// designer's property grid.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::Elrevia.Eco.Services.IPersistenceService PersistenceService { get; }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::Elrevia.Eco.Services.IDirtyListService DirtyListService { get; }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::Elrevia.Eco.Services.IUndoService UndoService { get; }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::Elrevia.Eco.Services.ITypeSystemService TypeSystemService { get; }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::Elrevia.Eco.Services.IOclService OclService { get; }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::Elrevia.Eco.Services.IOclPsService OclPsService { get; }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::Elrevia.Eco.Services.IObjectFactoryService ObjectFactoryService { get; }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        global::Elrevia.Eco.Services.IVariableFactoryService VariableFactoryService { get; }
    }
}
