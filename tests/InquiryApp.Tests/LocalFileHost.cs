using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace InquiryApp.Tests
{
    /// <summary>
    /// Tests that set INQUIRYAPP_UPDATE_URL or XDG_DATA_HOME change the whole process, so they run
    /// alone.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public sealed class DataFolderCollection
    {
        public const string Name = "data folder";
    }

    /// <summary>
    /// A small file host on 127.0.0.1 that serves the files a test puts in it, and a 404 for any
    /// other path. While it runs, INQUIRYAPP_UPDATE_URL points the program's updates at it.
    /// </summary>
    internal sealed class LocalFileHost : IDisposable
    {
        private const string UpdateUrlVariable = "INQUIRYAPP_UPDATE_URL";
        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentDictionary<string, byte[]> _files = new ConcurrentDictionary<string, byte[]>();
        private readonly ConcurrentQueue<string> _requested = new ConcurrentQueue<string>();

        public LocalFileHost()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            _ = Task.Run(ServeAsync);
            Environment.SetEnvironmentVariable(UpdateUrlVariable, BaseUrl);
        }

        public string BaseUrl { get; }

        /// <summary>
        /// The paths asked for so far, unescaped, without their query.
        /// </summary>
        public IEnumerable<string> Requested => _requested;

        public void Put(string name, byte[] content)
        {
            _files["/" + name] = content;
        }

        private async Task ServeAsync()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
                _requested.Enqueue(path);
                if (_files.TryGetValue(path, out byte[] content))
                {
                    context.Response.ContentLength64 = content.Length;
                    await context.Response.OutputStream.WriteAsync(content, 0, content.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }

                context.Response.Close();
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(UpdateUrlVariable, null);
            _listener.Close();
        }
    }
}
