/*
 * Checks that a client reaches the server's persistence mapper over .NET Remoting only when its
 * model matches. Fake<T> turns a lambda into a transparent proxy for an interface. FakeModel nests
 * such proxies into a type system service that lists classes by name, each with no features.
 * ServerProvider pairs ServerEcoSpace's two-class model with DayMapper, whose served mapper
 * answers just TimeForVersion. The test registers a TCP channel and publishes the provider as a
 * singleton. Through PersistenceMapperClient it asks for a mapper with an equal model, which
 * works, and with one class name changed, which it expects to throw InvalidOperationException.
 */
using System;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Remoting;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>Answers every call on an interface T with what answer gives for the member's name.</summary>
    internal sealed class Fake<T> : RealProxy
    {
        /// <summary>
        /// Receives the called member's name, such as "get_Name" for a property getter, and never
        /// sees the arguments, so every call to one member gets the same kind of answer.
        /// </summary>
        private readonly Func<string, object> answer;

        private Fake(Func<string, object> answer) : base(typeof(T))
        {
            this.answer = answer;
        }

        public static T Make(Func<string, object> answer)
        {
            // Only the transparent proxy can be cast to T, and every call made on it is routed to
            // Invoke.
            return (T)new Fake<T>(answer).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            // The answer becomes the return value, with no out arguments (null and a count of 0);
            // passing call ties the reply to the call it answers.
            return new ReturnMessage(answer(call.MethodName), null, 0, call.LogicalCallContext, call);
        }
    }

    /// <summary>A model of classes without members, by name.</summary>
    internal static class FakeModel
    {
        public static ITypeSystemService Of(params string[] classNames)
        {
            // Each class returns its own name for get_Name. For any other member it returns a
            // class whose every member yields a feature collection that enumerates nothing, so no
            // class has attributes.
            IClass[] classes = classNames.Select(name => Fake<IClass>.Make(member => member == "get_Name" ? (object)name :
                Fake<IEcoClass>.Make(_ => Fake<IStructuralFeatureCollection>.Make(__ => new object[0].GetEnumerator())))).ToArray();
            // The lambda runs on each call, so each enumeration gets a fresh enumerator over the
            // same classes array.
            IEcoTypeSystem typeSystem = Fake<IEcoTypeSystem>.Make(_ => Fake<IClassCollection>.Make(__ => classes.GetEnumerator()));
            // Every member of the service returns this one type system, whatever member was
            // called.
            return Fake<ITypeSystemService>.Make(_ => typeSystem);
        }
    }

    /// <summary>The server's ecospace: its model comes from GetTypeSystemService.</summary>
    public static class ServerEcoSpace
    {
        public static ITypeSystemService GetTypeSystemService()
        {
            // The server's model is two classes named Customer and Hire; the test builds the
            // client's models against these names.
            return FakeModel.Of("Customer", "Hire");
        }
    }

    /// <summary>The mapper the server serves: a version's time is that many days after 2000-01-01.</summary>
    public sealed class DayMapper : PersistenceMapper
    {
        /// <summary>
        /// Being MarshalByRefObject, the client gets a proxy and each call runs on the server.
        /// SupportsSync and TimeForVersion answer; every other member throws NotSupportedException.
        /// </summary>
        private sealed class Served : MarshalByRefObject, IPersistenceMapper
        {
            /// <summary>
            /// Version 3, for example, gives 2000-01-01 plus 3 days, which is 2000-01-04, the value
            /// the test expects.
            /// </summary>
            public void TimeForVersion(int version, out DateTime clockTime) { clockTime = new DateTime(2000, 1, 1).AddDays(version); }
            public void Fetch(ObjectIdList idList, out Datablock datablock, int[] memberIdList) { throw new NotSupportedException(); }
            public void FetchIDListWithCondition(AbstractCondition condition, out ObjectIdList result, int maxResults, int offset) { throw new NotSupportedException(); }
            public void VersionForTime(DateTime clockTime, out int version) { throw new NotSupportedException(); }
            public bool SupportsSync { get { return false; } }
            public void Update(Datablock datablock, UpdatePrecondition precondition, out IdTranslationList translationList, out int version, out SyncVersion syncVersion, out UpdateResult result) { throw new NotSupportedException(); }
            public void GetChangesSince(SyncVersion syncVersion, SyncVersion[] excludeList, out DBChangeCollection changes, out SyncVersion lastSyncVersion) { throw new NotSupportedException(); }
            public SyncVersion CurrentSyncVersion { get { throw new NotSupportedException(); } }
        }

        /// <summary>
        /// Each request gets a new Served, and giving one back keeps nothing.
        /// </summary>
        public override IPersistenceMapper GetPersistenceMapper(ITypeSystemService typeSystemService) { return new Served(); }
        public override void ReturnPersistenceMapper(IPersistenceMapper persistenceMapper) { }
    }

    public sealed class ServerProvider : PersistenceMapperProvider
    {
        public ServerProvider()
        {
            EcoSpaceType = typeof(ServerEcoSpace);
            PersistenceMapper = new DayMapper();
        }
    }

    public class Part005RemotingTests
    {
        [Fact]
        public void ClientGetsTheServersMapperOnlyForTheSameModel()
        {
            // As the server registers its provider.
            int port = 20000 + System.Diagnostics.Process.GetCurrentProcess().Id % 20000;
            // The port is 20000 plus the process id modulo 20000, so it falls in 20000 to 39999;
            // id 12345 gives 32345. The channel is registered with security off.
            ChannelServices.RegisterChannel(new TcpChannel(port), false);
            // Singleton mode means one ServerProvider instance answers every client call.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ServerProvider), "ServerProvider", WellKnownObjectMode.Singleton);
            PersistenceMapperClient client = new PersistenceMapperClient();
            // The path's last segment must match the object URI just registered.
            client.Url = "tcp://localhost:" + port + "/ServerProvider";

            DateTime time;
            // The model matches the server's, so the mapper comes back and its call crosses the
            // channel.
            client.GetPersistenceMapper(FakeModel.Of("Customer", "Hire")).TimeForVersion(3, out time);
            Assert.Equal(new DateTime(2000, 1, 4), time);
            // Only Hire is changed to Docket, and that one difference must be enough for the
            // request to be refused.
            Assert.Throws<InvalidOperationException>(() => client.GetPersistenceMapper(FakeModel.Of("Customer", "Docket")));
        }
    }
}
