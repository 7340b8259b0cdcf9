/*
 * Abstract component base for a sync sink whose subclasses supply the change history since a given
 * sync version and the current sync version, while the handler instance itself serves as the
 * sink's SyncRoot.
 */
using System.ComponentModel;

using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Persistence {
  public abstract class 
    AbstractSyncHandler : Component, ISyncSink {

    object ISyncSink.SyncRoot
    {
      get { return this; }
    }

      public abstract DBChangeCollection GetChangesSince(
          SyncVersion fromVersion, SyncVersion[] exclude,
          out SyncVersion lastSyncVersion, Elrevia.Eco.UmlRt.IEcoTypeSystem typeSystem);

      public abstract SyncVersion CurrentSyncVersion();

      
    SyncVersion ISyncSink.submit(CommitBlock commitBlock)
    {
      return null;
    }
  }

}
