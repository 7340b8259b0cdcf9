using System;
using System.ComponentModel;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using Elrevia.Eco.Globalization;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Persistence.Remoting
{
  /// <summary>
  /// The persistence mapper of an ecospace whose database is served by a PersistenceMapperProvider
  /// in another process, at Url (for example tcp://localhost:6454/JaldeNoServer, where the server
  /// registers its provider).
  /// </summary>
  [ToolboxItem(true)]
  public class PersistenceMapperClient : PersistenceMapper
  {
    private string m_Url;

    [DefaultValue(null)]
    [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyUrl")]
    [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryRemoting")]
    public string Url
    {
      get { return m_Url; }
      set { m_Url = value; }
    }

    public override IPersistenceMapper GetPersistenceMapper(ITypeSystemService typeSystemService)
    {
      if (typeSystemService == null)
      {
        throw new ArgumentNullException("typeSystemService");
      }
      lock (typeof(PersistenceMapperClient))
      {
        if (ChannelServices.GetChannel("tcp") == null)
        {
          ChannelServices.RegisterChannel(new TcpClientChannel(), false);
        }
      }
      IRemotePersistenceMapperProvider provider =
        (IRemotePersistenceMapperProvider)Activator.GetObject(typeof(IRemotePersistenceMapperProvider), m_Url);
      return provider.GetPersistenceMapper(PersistenceMapperProvider.TypeSystemHash(typeSystemService.TypeSystem));
    }

    /// <summary>
    /// The server keeps its mapper; nothing goes back over the wire.
    /// </summary>
    public override void ReturnPersistenceMapper(IPersistenceMapper persistenceMapper)
    {
    }
  }
}
