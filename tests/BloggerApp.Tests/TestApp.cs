using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using Android.App;
using AndroidDevice;
using BloggerApp.Droid;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BloggerApp.Tests
{
    /// <summary>
    /// The content server stand-in on a free loopback port with its own copy of the data file, the
    /// proxy pointed at it, and the device's and the server's output captured.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        private readonly WebApplication _server;
        private readonly StringWriter _output = new StringWriter();
        private readonly TextWriter _console = Console.Out;

        public string DataDir { get; }
        public string DataFile { get; }

        public TestApp()
        {
            var dir = Directory.CreateTempSubdirectory("bloggerapp").FullName;
            DataDir = Path.Combine(dir, "device");
            DataFile = Path.Combine(dir, "content.json");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "content.json"), DataFile);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _server = ContentServer.Program.Create(new[] { "--urls", url, "--data", DataFile });
            _server.StartAsync().Wait();
            HttpClient.DefaultProxy = new WebProxy(url);
            var output = TextWriter.Synchronized(_output);
            Console.SetOut(output);
            Device.Out = output;
        }

        /// <summary>Starts the app on the device as Android does, at SplashScreen; returns what it printed.</summary>
        public string Start() => Capture(() => Device.Start(typeof(SplashScreen).Assembly, DataDir));

        public string Run(string command) => Capture(() => DeviceConsole.Execute(command));

        public string Capture(Action action)
        {
            var from = _output.ToString().Length;
            action();
            return _output.ToString().Substring(from);
        }

        public void EditData(Action<JsonNode> edit)
        {
            var data = JsonNode.Parse(File.ReadAllText(DataFile));
            edit(data);
            File.WriteAllText(DataFile, data.ToJsonString());
        }

        /// <summary>Joins the app as Setup does, without a device, on the given or a new private folder.</summary>
        public static void InitializeSetup(string home = null)
        {
            home ??= Directory.CreateTempSubdirectory("bloggerapp").FullName;
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", home);
            new Setup(null).Initialize();
        }

        public void StopServer() => _server.StopAsync().Wait();

        public void Dispose()
        {
            Console.SetOut(_console);
            Device.Out = _console;
            _server.StopAsync().Wait();
        }
    }
}
