using System;
using System.IO;
using Android.Content;
using Prilavex.Lib.Android;
using Xunit;

namespace PrilavexLib.Tests
{
    /// <summary>One route web service stand-in on a free loopback port for all tests; the data layer is pointed at it.</summary>
    public sealed class ServiceFixture : IDisposable
    {
        public readonly PrilavexService.Service Service = PrilavexService.Service.Start();
        readonly string root = Path.Combine(Path.GetTempPath(), "prilavex-tests-" + Guid.NewGuid().ToString("N"));

        public ServiceFixture()
        {
            Environment.SetEnvironmentVariable("PRILAVEX_SERVICE_URL", Service.Url);
            Context.DataRoot = root;
        }

        public void Dispose()
        {
            Service.Dispose();
            try { Directory.Delete(root, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }

    /// <summary>A phone of its own: the app's context with a fresh data folder.</summary>
    public class Phone : ContextWrapper
    {
        readonly string dir = Path.Combine(Context.DataRoot, Guid.NewGuid().ToString("N"));

        public override string DataDir
        {
            get { Directory.CreateDirectory(dir); return dir; }
        }

        public AndroidDataService Open()
        {
            var service = new AndroidDataService(this);
            service.Open();
            return service;
        }
    }
}
