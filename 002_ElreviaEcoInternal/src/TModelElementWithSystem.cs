/*
 * Gives a model element a type-system reference and makes the element its own error logger,
 * handing each initialization error on to that type system.
 */
using System.ComponentModel;

namespace Elrevia.Eco.Internal {
  using Elrevia.Eco.UmlRt;

  public abstract class TModelElementWithSystem : TModelElementImpl, IErrorLogger {
    private IEcoTypeSystem fEcoTypeSystem;
    protected TModelElementWithSystem(string Name, IEcoTypeSystem EcoTypeSystem) : base(Name) {
      fEcoTypeSystem = EcoTypeSystem;
    }

    [Browsable(false)]
    public IEcoTypeSystem EcoTypeSystem { 	get {
      return fEcoTypeSystem;
    } }


    #region IErrorLogger Members
    public void InitializationError(bool Browsable, string Message, params object[] args) {
      // The arguments are cloned before being passed on, and the cast throws unless the stored
      // type system is an EcoTypeSystemImpl.
      args = (object[])args.Clone();
      ((EcoTypeSystemImpl)fEcoTypeSystem).InitializationError(Browsable, Message, args);
    }

    #endregion
    static TModelElementWithSystem() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
    }
  }


}
