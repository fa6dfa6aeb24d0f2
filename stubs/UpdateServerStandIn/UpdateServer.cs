// Stand-in for the KorDSS update server, which cannot be had. It serves, by file name, the files of
// a folder it is given over HTTP on 127.0.0.1 at a free port: the manifests SoftwareManifest.xml and
// FirmwareManifest.xml and the packages KorDSS_<version>.zip and Firmware_<version>.zip that the
// shell's update acquisition fetches. A manifest is read by the shell's ManifestParser:
//   <manifest><version>2.4.0.0</version><FileSizeBytes>1234</FileSizeBytes>
//             <FileHash>MD5 or SHA-256 of the package, in hex</FileHash></manifest>
// A file the folder lacks is answered with 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UpdateServerStandIn
{
    /// <summary>
    /// Serves the files of one folder at <see cref="Url"/> until disposed.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        private readonly string _folder;
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _requests = new List<string>();

        public UpdateServer(string folder)
        {
            _folder = folder;
            Url = "http://127.0.0.1:" + FreePort() + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The server's address, ending in a slash: the value of the UpdateUrl service setting.
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// The file names asked for so far, in order.
        /// </summary>
        public string[] Requests
        {
            get { lock (_requests) { return _requests.ToArray(); } }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    // The listener was closed.
                    return;
                }

                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            lock (_requests)
            {
                _requests.Add(name);
            }

            var path = Path.Combine(_folder, Path.GetFileName(name));
            var response = context.Response;
            if (File.Exists(path))
            {
                var bytes = File.ReadAllBytes(path);
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                response.StatusCode = 404;
            }

            response.Close();
        }
    }
}
