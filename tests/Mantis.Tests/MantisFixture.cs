using System;
using System.Net;
using System.Net.Sockets;
using MantisService;
using Xunit;

namespace Mantis.Tests
{
    // The MantisConnect stand-in on a free loopback port, shared by the tests of this collection; MANTIS_SOAP_URL
    // points MantisLib at it. The tests run one after another, as MantisLib keeps its settings in static fields.
    public sealed class MantisFixture : IDisposable
    {
        public const string User = "reporter", Password = "secret";
        public const int ProjectId = 7;
        public readonly MantisServer Server;
        public readonly int FilterAll, FilterCrash, CustomField;

        public MantisFixture()
        {
            MantisStore store = new MantisStore();
            store.AddUser(User, Password, "Reporter One", "reporter@localhost");
            store.AddUser("stranger", "other");
            store.AddProject(ProjectId, "App", "applog", "crash");
            store.AddProject(8, "Other", "misc");
            store.AddMember(ProjectId, User);
            store.AddMember(8, "stranger");
            FilterAll = store.AddFilter(ProjectId, "all");
            FilterCrash = store.AddFilter(ProjectId, "crashes", "crash");
            CustomField = store.AddCustomField(ProjectId, "Device");
            Server = MantisServer.Start(FreePort(), store);
            Environment.SetEnvironmentVariable("MANTIS_SOAP_URL", Server.Url);
        }

        public MantisStore Store { get { return Server.Store; } }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("Mantis")]
    public class MantisCollection : ICollectionFixture<MantisFixture> { }
}
