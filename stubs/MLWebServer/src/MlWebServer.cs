// Stand-in for the ML web server (the machine-learning inference and training service that MLWS's
// WebService talks to over HTTP). It listens on 127.0.0.1 with HttpListener, keeps the models installed
// on it, and answers the routes the client calls from each request: model and class lists, version,
// the compute device, the server disk, the log of the last inference and a lamella pose found in the
// posted image. Unknown routes and classes get an error status with the
// "ErrorMessage" header the client reads.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MLWebServer
{
    public class InstalledModel
    {
        public string ClassName;
        public string Name;
        public string OutputType;
        public bool Factory;
        public bool Promoted;
    }

    public sealed class MlWebServer : IDisposable
    {
        public const string ErrorHeader = "ErrorMessage";
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<InstalledModel> _models;
        private List<string> _lastLogs = new List<string>();

        public MlWebServer(IEnumerable<InstalledModel> models, int port = 0)
        {
            _models = models.ToList();
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            Port = port;
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            Task.Run(Serve);
        }

        public int Port { get; }

        public string Address => "http://127.0.0.1";

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    return;
                }

                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var body = Route(context.Request);
                Write(response, 200, JsonConvert.SerializeObject(body));
            }
            catch (HttpError e)
            {
                response.Headers[ErrorHeader] = e.Message;
                Write(response, e.Status, JsonConvert.SerializeObject(new { error = e.Status.ToString(), message = e.Message }));
            }
            catch (Exception e)
            {
                response.Headers[ErrorHeader] = e.Message;
                Write(response, 500, JsonConvert.SerializeObject(new { error = "500", message = e.Message }));
            }
        }

        private object Route(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath.TrimEnd('/');
            var className = request.QueryString["class_name"];
            switch (request.HttpMethod + " " + path)
            {
                case "GET /version":
                    return new { version = typeof(MlWebServer).Assembly.GetName().Version.ToString() };
                case "GET /api/v1/models":
                    return _models.Select(m => new { model_name = m.Name, factory = m.Factory, promoted = m.Promoted, output_type = m.OutputType });
                case "GET /api/v1/devices":
                    return new[] { "CPU" };
                case "GET /api/v1/logs":
                    return new { logs = _lastLogs };
                case "GET /train/v1/server-configuration":
                    var drive = new DriveInfo(Path.GetPathRoot(Path.GetTempPath()));
                    return new { total = drive.TotalSize, free = drive.AvailableFreeSpace };
                case "GET /train/v1/list-classes":
                    return new { data = _models.Select(m => m.ClassName).Distinct() };
                case "GET /train/v1/list-class-models":
                    return new { data = ModelsOf(className).Select(m => m.Name) };
                case "GET /train/v1/latest-promoted-model":
                    return new { model_name = ModelsOf(className).LastOrDefault(m => m.Promoted)?.Name };
                case "GET /train/v1/configure":
                    return _models.GroupBy(m => m.ClassName).Select(g => new
                    {
                        name = g.Key,
                        models = g.Select(m => new { name = m.Name, is_factory = m.Factory, is_promoted = m.Promoted }),
                        latest_promoted_model = g.LastOrDefault(m => m.Promoted)?.Name
                    });
            }

            const string lamellaPose = "/api/v1/lamella-pose";
            if (request.HttpMethod == "POST" && (path == lamellaPose || path.StartsWith(lamellaPose + "/")))
            {
                var model = path == lamellaPose ? null : path.Substring(lamellaPose.Length + 1);
                return LamellaPose(model, Read(request));
            }

            throw new HttpError(404, $"No route {request.HttpMethod} {path}");
        }

        private IEnumerable<InstalledModel> ModelsOf(string className)
        {
            if (string.IsNullOrEmpty(className) || _models.All(m => m.ClassName != className))
                throw new HttpError(404, $"Unknown class '{className}'");
            return _models.Where(m => m.ClassName == className);
        }

        /// <summary>
        /// Finds the lamella as the bright region of the posted image: the centre and extent of the
        /// pixels brighter than the image mean, in pixels.
        /// </summary>
        private object LamellaPose(string model, JObject request)
        {
            if (model != null && _models.All(m => m.Name != model))
                throw new HttpError(404, $"Unknown model '{model}'");
            var base64 = (string)request["image"];
            if (string.IsNullOrEmpty(base64))
                throw new HttpError(400, "No image in request");

            using var stream = new MemoryStream(Convert.FromBase64String(base64));
            using var bitmap = new Bitmap(stream);
            var levels = new float[bitmap.Width, bitmap.Height];
            double sum = 0;
            for (var y = 0; y < bitmap.Height; y++)
            for (var x = 0; x < bitmap.Width; x++)
                sum += levels[x, y] = bitmap.GetPixel(x, y).GetBrightness();
            var mean = sum / (bitmap.Width * bitmap.Height);

            int minX = int.MaxValue, minY = int.MaxValue, maxX = -1, maxY = -1;
            for (var y = 0; y < bitmap.Height; y++)
            for (var x = 0; x < bitmap.Width; x++)
            {
                if (levels[x, y] <= mean) continue;
                minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
                minY = Math.Min(minY, y); maxY = Math.Max(maxY, y);
            }

            var poses = maxX < 0
                ? new object[0]
                : new object[]
                {
                    new
                    {
                        x = (minX + maxX) / 2.0, y = (minY + maxY) / 2.0,
                        Rect_X = minX, Rect_Y = minY, W = maxX - minX + 1, H = maxY - minY + 1,
                        Rotation = 0.0, ConfidenceScore = 1.0
                    }
                };
            _lastLogs = new List<string>
            {
                $"lamella-pose {model}: image {bitmap.Width}x{bitmap.Height}, pixel size {(float?)request["pixel_size"]}",
                $"{poses.Length} pose(s) found"
            };
            return new { width = bitmap.Width, height = bitmap.Height, poses };
        }

        private static JObject Read(HttpListenerRequest request)
        {
            using var reader = new StreamReader(request.InputStream, Encoding.UTF8);
            try
            {
                return JObject.Parse(reader.ReadToEnd());
            }
            catch (JsonException e)
            {
                throw new HttpError(400, "Body is not JSON: " + e.Message);
            }
        }

        private static void Write(HttpListenerResponse response, int status, string json)
        {
            var bytes = Encoding.UTF8.GetBytes(json);
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private class HttpError : Exception
        {
            public HttpError(int status, string message) : base(message)
            {
                Status = status;
            }

            public int Status { get; }
        }
    }
}
