/*
 * Finds and holds one working connection to a Bruker WCF service, and forwards instrument calls
 * over it with retry. At construction, every configured host plus localhost is expanded into five
 * net.tcp endpoints. Each connection attempt builds fresh connections to all endpoints, probes
 * them in parallel, keeps the first successful one in currentServiceConnection and disposes the
 * other open channels. Changes to IsConnected drive a 30-second verification timer: a drop starts
 * TestBrukerConnection, and failing ticks add up toward a five-minute limit that sets
 * ConnectionTimedOut and stops the timer. Every IBrukerService method runs through
 * ExecuteBrukerFunctionWithRetry, which disconnects, reconnects and retries on faults and honours
 * the CancellationToken property.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using BrukerService.Interface;
    using Maps.Mineralogy.Plugin.Common;
    using Maps.Mineralogy.Plugin.Common.Interfaces;
    using Maps.Mineralogy.Plugin.Services.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using System.Threading.Tasks;
    using BrukerService.Interface.Types;

    /// <summary>
    /// Implements IBrukerService itself, so callers can use this object in place of a raw channel
    /// and get the reconnect-and-retry handling on every forwarded call.
    /// </summary>
    public class BrukerConnectionService : IBrukerConnectionService, IDisposable, IBrukerService
    {
        private readonly IBrukerServiceConnectionFactory brukerServiceConnectionFactory;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private const int x86SilentServicePort = 9001;
        private const int x86ConsoleServicePort = 9101;
        private const int x64SilentServicePort = 9002;
        private const int x64ConsoleServicePort = 9102;
        private const int simulatorServicePort = 9000;

        /// <summary>
        /// Fires RetryBrukerConnection every 30 seconds on a thread-pool thread. It is started only
        /// by the continuation in TestBrukerConnection. It is stopped by a successful connection, a
        /// timeout, or the start of any Connect or TestBrukerConnection.
        /// </summary>
        private readonly System.Timers.Timer connectionVerificationTimer;
        /// <summary>
        /// Time used by failing timer ticks, 30 seconds per tick. It is reset to zero after a
        /// successful probe or when it reaches maximumReconnectTime.
        /// </summary>
        private TimeSpan totalRetryTime;
        /// <summary>
        /// The connection whose channel all forwarded calls use; null when nothing is held.
        /// FindWcfConnection replaces it, and Disconnect clears it.
        /// </summary>
        private IBrukerServiceConnection currentServiceConnection;
        /// <summary>
        /// Endpoint URIs: five per configured host in settings order, followed by five for
        /// localhost. The list is not changed after construction.
        /// </summary>
        private readonly List<String> connectionPoints;
        private bool isConnected;
        private bool canConnect;
        private bool connectionTimedOut;
        /// <summary>
        /// Set first in Dispose, so the reconnect paths triggered by the final disconnect do
        /// nothing.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Serialises ConnectOrTest, so probes started by Connect, the timer and connection drops
        /// never build and swap connections at the same time.
        /// </summary>
        private readonly object connectionCheckLock = new object();

        public event EventHandler IsConnectedChanged;

        public event EventHandler CanConnectChanged;

        public event EventHandler ConnectionTimedOutChanged;

        public bool IsConnected
        {
            get => this.isConnected;
            set
            {
                // Only a real change raises the event and runs OnIsConnectedChanged, so assigning
                // false again does not start another connection test.
                if (this.isConnected != value)
                {
                    this.isConnected = value;
                    this.OnIsConnectedChanged();
                }
            }
        }

        public bool CanConnect
        {
            get => this.canConnect;
            set
            {
                if (this.canConnect != value)
                {
                    this.canConnect = value;
                    this.CanConnectChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public bool ConnectionTimedOut
        {
            get => this.connectionTimedOut;
            set
            {
                if (this.connectionTimedOut != value)
                {
                    this.connectionTimedOut = value;
                    // Entering the timed-out state halts automatic retries. Leaving it runs a new
                    // test, and that test's continuation restarts the timer if the test fails.
                    if (this.connectionTimedOut)
                    {
                        this.connectionVerificationTimer.Stop();
                    }
                    else
                    {
                        this.TestBrukerConnection();
                    }

                    this.ConnectionTimedOutChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Stays at this text until a probe succeeds and FindWcfConnection replaces it.
        /// </summary>
        public string ConnectionStatusMessage { get; private set; } = "Cannot connect to Bruker service";

        /// <summary>
        /// With the 30-second tick, ten consecutive failing ticks reach the limit (10 × 30 s = 300
        /// s = 5 min).
        /// </summary>
        private readonly TimeSpan maximumReconnectTime = TimeSpan.FromMinutes(5);
        private readonly TimeSpan reconnectFrequency = TimeSpan.FromSeconds(30);

        public BrukerConnectionService(
            IMineralogyLoggingService mineralogyLoggingService,
            IBrukerServiceConnectionFactory brukerServiceConnectionFactory,
            IMineralogyPluginSettingsService mineralogyPluginSettingsService)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.brukerServiceConnectionFactory = brukerServiceConnectionFactory;
            // The interval is 30000 ms. AutoReset keeps the timer firing until it is stopped; the
            // timer is not started here.
            this.connectionVerificationTimer = new System.Timers.Timer(this.reconnectFrequency.TotalMilliseconds);
            this.connectionVerificationTimer.AutoReset = true;
            this.connectionVerificationTimer.Elapsed += this.RetryBrukerConnection;

            this.connectionPoints = new List<string>();
            // Example: two configured hosts give 2 × 5 + 5 = 15 endpoints, and all of them are
            // probed on every connection attempt.
            foreach (var ipAddress in mineralogyPluginSettingsService.Settings.BrukerServiceHostIPs)
            {
                this.connectionPoints.AddRange(this.BuildConnectionPointsFromIPAddress(ipAddress));
            }

            this.connectionPoints.AddRange(this.BuildConnectionPointsFromIPAddress("localhost"));
        }

        public Task Connect()
        {
            // Stops the timer so it does not run its own probe alongside this one. The returned
            // task completes when the probe has finished, and no continuation here restarts the
            // timer.
            this.connectionVerificationTimer.Stop();

            return Task.Run(() => this.ConnectOrTest(isTest: false));
        }

        /// <summary>
        /// Runs the same non-test probe as Connect, so on success the connection stays open and
        /// IsConnected becomes true. The continuation restarts the timer only when the service is
        /// not disposed, still disconnected, not timed out and the timer is not already running,
        /// which keeps a single retry cycle going after a failure.
        /// </summary>
        public Task TestBrukerConnection()
        {
            this.connectionVerificationTimer.Stop();
            this.mineralogyLoggingService.Info($"Testing connection to Bruker...");
            var task = Task.Run(() => this.ConnectOrTest(isTest: false))
                        .ContinueWith(_ =>
                        {
                            if (!this.isDisposed && !this.IsConnected && !this.ConnectionTimedOut && !this.connectionVerificationTimer.Enabled)
                            {
                                this.connectionVerificationTimer.Start();
                            }
                        });

            // Runs as soon as the probe is queued, not after it finishes, so the flags logged here
            // are those from before this probe.
            this.mineralogyLoggingService.Info($"Testing connection to Bruker finished. CanConnect={this.canConnect}, IsConnected={this.IsConnected}");
            return task;
        }

        public void ManuallyRestartConnectionVerificationTimer()
        {
            // Clearing the flag runs a new TestBrukerConnection through the setter. If the flag is
            // already false, the setter does nothing and no test starts.
            this.ConnectionTimedOut = false;
        }

        public IBrukerService GetBrukerService()
        {
            // Returns the raw channel with no retry handling, or null when no connection is held.
            return this.currentServiceConnection?.BrukerService;
        }

        public void Dispose()
        {
            // Setting isDisposed first keeps the IsConnected change inside Disconnect from
            // starting a new test. It also keeps a pending test continuation from restarting the
            // timer that is disposed below.
            this.isDisposed = true;
            this.currentServiceConnection?.Disconnect();
            this.Disconnect();
            this.connectionVerificationTimer.Dispose();
        }

        public void Disconnect()
        {
            this.mineralogyLoggingService.Info("Disconnecting from Bruker");
            // Cleared before currentServiceConnection is nulled, so the log in
            // OnIsConnectedChanged can still name the endpoint. When the flag was true and the
            // service is not disposed, this also starts a background TestBrukerConnection.
            this.IsConnected = false;

            try
            {
                // Only an open channel is disposed. Timeout and protocol faults during close are
                // logged and swallowed, so the reference is still cleared below.
                if (this.currentServiceConnection != null && this.currentServiceConnection.IsConnected)
                {
                    this.currentServiceConnection?.BrukerService?.Dispose();
                }
            }
            catch (TimeoutException)
            {
                this.mineralogyLoggingService.Warn("Connection to Bruker service timouted on close");
            }
            catch (ProtocolException)
            {
                this.mineralogyLoggingService.Warn("Disconnection forced. Handling error from it.");
            }

            this.currentServiceConnection = null;
        }

        private void ConnectOrTest(bool isTest)
        {
            // Only a test probe is skipped while connected. The non-test probe used by Connect and
            // TestBrukerConnection always rebuilds and reselects the connection.
            if (this.IsConnected && isTest)
            {
                mineralogyLoggingService.Info("Already have an active connection. Skipping connection test.");
                return;
            }

            lock (this.connectionCheckLock)
            {
                // Every attempt builds new connection objects for all endpoints. The only thing
                // carried over is the held connection, which FindWcfConnection releases before
                // replacing it.
                var connections = this.BuildConnections();
                bool hardwareConnectionFound = this.FindWcfConnection(connections);
                this.UpdateHardwareConnectionStatus(connections, hardwareConnectionFound, isTest);
            }
        }

        /// <summary>
        /// The test started here is not awaited, so CanConnect and IsConnected reflect earlier
        /// probes. Each tick that finds both false adds 30 seconds. On the tenth such tick the
        /// total reaches five minutes, is reset, and ConnectionTimedOut stops the timer.
        /// </summary>
        private void RetryBrukerConnection(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.TestBrukerConnection();
            if (!this.CanConnect && !this.IsConnected)
            {
                this.mineralogyLoggingService.Error("Unknown error during reconnection attempt to bruker service/tool");
                this.totalRetryTime += this.reconnectFrequency;
                if (this.totalRetryTime.TotalMinutes >= this.maximumReconnectTime.TotalMinutes)
                {
                    this.totalRetryTime = TimeSpan.FromSeconds(0);
                    this.ConnectionTimedOut = true;
                }
            }
        }

        private List<IBrukerServiceConnection> BuildConnections()
        {
            // One unopened connection object per endpoint, in connectionPoints order, created
            // through the factory.
            var result = new List<IBrukerServiceConnection>();

            foreach (var connectionPoint in this.connectionPoints)
            {
                result.Add(this.brukerServiceConnectionFactory.CreateBrukerServiceConnection(connectionPoint));
            }

            return result;
        }

        /// <summary>
        /// Probes all connections in parallel and adopts the first probe that finishes with
        /// success, which need not be the first endpoint in the list. After a success it returns
        /// without waiting for probes still running.
        /// </summary>
        private bool FindWcfConnection(List<IBrukerServiceConnection> connections)
        {
            var connectionChecks = new List<Task<Tuple<bool, IBrukerServiceConnection>>>();

            foreach (var brukerServiceConnection in connections)
            {
                // Each task pairs the probe result with its connection, so the winner can be
                // picked out after WaitAny.
                connectionChecks.Add(Task.Factory.StartNew(() => new Tuple<bool, IBrukerServiceConnection>(
                this.CheckForConnection(brukerServiceConnection), brukerServiceConnection)));
            }

            // Use WaitAny to return as soon as a connection is found. 
            while (connectionChecks.Count > 0)
            {
                // The array is rebuilt from the list on every pass, so the index WaitAny returns
                // still matches the list after earlier RemoveAt calls.
                var connectionTasks = connectionChecks.ToArray();

                var waitAnyIndex = Task.WaitAny(connectionTasks);
                if (connectionChecks[waitAnyIndex].Result.Item1)
                {
                    // Releases the previous connection before the winner replaces it. The winner's
                    // IsConnectedChanged is then hooked so that a later drop clears this service's
                    // flags.
                    this.ReleaseCurrentConnection();
                    this.currentServiceConnection = connectionChecks[waitAnyIndex].Result.Item2;
                    this.ConnectionStatusMessage = "Connected to Bruker at " + this.currentServiceConnection.ConnectionPoint;
                    this.currentServiceConnection.IsConnectedChanged += this.BrukerServiceConnection_IsConnectedChanged;
                    return true;
                }

                // first connection is no goodcheck the others.
                connectionChecks.RemoveAt(waitAnyIndex);

            }

            // Reached when every probe failed or there were no endpoints. The held connection is
            // released and cleared.
            this.ReleaseCurrentConnection();
            this.currentServiceConnection = null;
            this.ConnectionStatusMessage = "Cannot connect to Bruker service";
            return false;
        }

        /// <summary>
        /// Builds five endpoints for the host, one per port constant, all with the same service
        /// path. The host string is inserted unchanged.
        /// </summary>
        private List<string> BuildConnectionPointsFromIPAddress(string ipAddress)
        {
            return new List<string>
            {
                $"net.tcp://{ipAddress}:{x86SilentServicePort}/BrukerService",
                $"net.tcp://{ipAddress}:{x86ConsoleServicePort}/BrukerService",
                $"net.tcp://{ipAddress}:{x64SilentServicePort}/BrukerService",
                $"net.tcp://{ipAddress}:{x64ConsoleServicePort}/BrukerService",
                $"net.tcp://{ipAddress}:{simulatorServicePort}/BrukerService"
            };
        }

        /// <summary>
        /// Logs the outcome, disposes the other open channels, then sets the flags. With no
        /// hardware, CanConnect and IsConnected go false. A test probe closes the found connection
        /// again, while a normal probe sets IsConnected true, which stops the timer through
        /// OnIsConnectedChanged.
        /// </summary>
        private void UpdateHardwareConnectionStatus(List<IBrukerServiceConnection> connections, bool hardwareConnectionFound, bool isTest)
        {
            var hardwareStatus = hardwareConnectionFound ? "Found" : "Not found";
            var currentConnection = hardwareConnectionFound ? $" - {this.currentServiceConnection?.ConnectionPoint ?? "unknown"}" : string.Empty;
            var runningServices = string.Join(", ", connections.Select(i => $"{i.ConnectionPoint}"));
            var tryService = string.Join(", ", connections.Select(i => $"{i.ConnectionPoint}"));
            var message = $"{hardwareStatus} HW connection{currentConnection}." +
                          $"{Environment.NewLine}Running services are [{runningServices}]" +
                          $"{Environment.NewLine}All attempted connection endpoints are [{tryService}]";
            this.mineralogyLoggingService.Info(message);

            // Runs before the flags change, so afterwards only currentServiceConnection keeps an
            // open channel.
            this.CleanUpUnusedChannels(connections);

            if (!hardwareConnectionFound)
            {
                this.currentServiceConnection = null;
                this.ConnectionStatusMessage = "Cannot connect to Bruker hardware";
                this.CanConnect = false;
                this.IsConnected = false;
                return;
            }

            if (isTest)
            {
                this.Disconnect();
            }
            else
            {
                this.IsConnected = true;
            }

            this.ConnectionStatusMessage = "Bruker Hardware Found and able to connect.";
            this.CanConnect = true;
            // A successful probe resets the five-minute retry budget.
            this.totalRetryTime = TimeSpan.FromSeconds(0);
        }

        private bool CheckForConnection(IBrukerServiceConnection brukerServiceConnection)
        {
            // Succeeds only when the service channel opens and the hardware connection call then
            // returns true. If the service channel fails to open, the hardware step is skipped.
            brukerServiceConnection.ConnectToService();
            if (brukerServiceConnection.IsConnected)
            {
                if (brukerServiceConnection.ConnectToHardware())
                {
                    return true;
                }
            }

            return false;
        }

        private void BrukerServiceConnection_IsConnectedChanged(object sender, EventArgs e)
        {
            var connection = (IBrukerServiceConnection)sender;
            // Reacts only to drops, and unsubscribes so each connection reports at most one drop
            // here. Only a drop of the current connection clears the flags, which starts a
            // reconnect test through OnIsConnectedChanged; drops of connections already replaced
            // are ignored.
            if (!connection.IsConnected)
            {
                connection.IsConnectedChanged -= this.BrukerServiceConnection_IsConnectedChanged;
                if (connection == this.currentServiceConnection)
                {
                    this.CanConnect = false;
                    this.IsConnected = false;
                }
            }
        }

        private void ReleaseCurrentConnection()
        {
            var previousConnection = this.currentServiceConnection;
            if (previousConnection == null)
            {
                return;
            }

            // Unsubscribing before Disconnect stops the old connection's own drop event from
            // clearing the flags while it is being replaced.
            previousConnection.IsConnectedChanged -= this.BrukerServiceConnection_IsConnectedChanged;
            try
            {
                previousConnection.Disconnect();
            }
            catch (Exception e)
            {
                this.mineralogyLoggingService.Error("<ReleaseCurrentConnection> Caught exception disposing the previous bruker connection - swallowing", e);
            }
        }

        private void CleanUpUnusedChannels(List<IBrukerServiceConnection> connections)
        {
            foreach (var connection in connections)
            {
                // Disposes the channels of connections that opened but were not chosen, leaving
                // the current and unopened ones alone. A failing dispose is logged, so the
                // remaining connections are still processed.
                if (connection != this.currentServiceConnection && connection.IsConnected)
                {
                    try
                    {
                        connection.BrukerService.Dispose();
                    }
                    catch (Exception e)
                    {
                        string perfLoggingMessage = $"<CleanUpUnusedChannels> Caught unhandled exception attempting to dispose bruker connections that are not connected - swallowing";
                        mineralogyLoggingService.Error(perfLoggingMessage, e);
                    }
                }
            }
        }

        private void OnIsConnectedChanged()
        {
            // A new connection stops the verification timer. A loss, unless the service is
            // disposed, starts TestBrukerConnection so the retry cycle resumes. The public event
            // fires after these steps.
            if (this.IsConnected)
            {
                this.mineralogyLoggingService.Info($"Successfully connected to Bruker service at {this.currentServiceConnection?.ConnectionPoint}.");
                this.connectionVerificationTimer.Stop();
            }
            else
            {
                var connectionPoint = this.currentServiceConnection?.ConnectionPoint ?? "unknown";
                this.mineralogyLoggingService.Info($"Connection to Bruker service at {connectionPoint} disconnected.");
                if (!this.isDisposed)
                {
                    this.TestBrukerConnection();
                }
            }

            this.IsConnectedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Checked by every forwarded call. The default token never cancels, so
        /// ThrowIfCancellationRequested and Register then have no effect.
        /// </summary>
        public System.Threading.CancellationToken CancellationToken { get; set; }

        /// <summary>
        /// Every forwarding method from here on runs its call inside ExecuteBrukerFunctionWithRetry
        /// and reads currentServiceConnection on each attempt, so a retry after a reconnect uses
        /// the new channel.
        /// </summary>
        public List<BrukerService.Interface.Types.XRaySpectrum> StartPointListMeasurementEx(int SPU, int segmentCount, XRayCoordinate[] xrayCoordinates, int collectionTimeMilliseconds)
        {
            List<XRaySpectrum> result = null;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                int localSegmentCount = segmentCount;
                XRayCoordinate[] localxrayCoordinates = xrayCoordinates;
                int localcollectionTimeMilliseconds = collectionTimeMilliseconds;
                List<XRaySpectrum> localresult = null;
                // Declared null by default. The ?. call also leaves it null when no channel is
                // held on the first attempt.
                localresult = this.currentServiceConnection?.BrukerService.StartPointListMeasurementEx(localSPU, localSegmentCount, localxrayCoordinates, localcollectionTimeMilliseconds);
                result = localresult;
            });
            return result;
        }
        /// <summary>
        /// Returns null when no channel is held on the first attempt, because the call then never
        /// reaches the service.
        /// </summary>
        public string GetDetectorType()
        {
            string result = null;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                string localresult = null;
                localresult = this.currentServiceConnection?.BrukerService.GetDetectorType();
                result = localresult;
            });
            return result;
        }

        public void TestConnection()
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                this.currentServiceConnection?.BrukerService.TestConnection();
            });
        }

        public string QueryServers()
        {
            string result = null;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                string localresult = null;
                localresult = this.currentServiceConnection?.BrukerService.QueryServers();
                result = localresult;
            });
            return result;
        }

        public void OpenClient(string server, string username, string password, bool startNew, bool showGui)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                string localserver = server;
                string localusername = username;
                string localpassword = password;
                bool localstartNew = startNew;
                bool localshowGui = showGui;
                this.currentServiceConnection?.BrukerService.OpenClient(localserver, localusername, localpassword, localstartNew, localshowGui);
            });
        }

        /// <summary>
        /// A lambda cannot capture out parameters, so results are staged in locals inside the
        /// closure and copied to the out parameters after the retry finishes. With no channel on
        /// the first attempt, every value stays zero or false.
        /// </summary>
        public void ImageGetConfiguration(out int width, out int height, out int dwellTimeMicroseconds, out bool channel1Enabled, out bool channel2Enabled)
        {
            int resultWidth = default;
            int resultHeight = default;
            int resultDwellTimeMicroseconds = default;
            bool resultChannel1Enabled = default;
            bool resultChannel2Enabled = default;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int receivedWidth = resultWidth;
                int receivedHeight = resultHeight;
                int receivedDwellTimeMicroseconds = resultDwellTimeMicroseconds;
                bool receivedChannel1Enabled = resultChannel1Enabled;
                bool receivedChannel2Enabled = resultChannel2Enabled;
                this.currentServiceConnection?.BrukerService.ImageGetConfiguration(out receivedWidth, out receivedHeight, out receivedDwellTimeMicroseconds, out receivedChannel1Enabled, out receivedChannel2Enabled);
                resultWidth = receivedWidth;
                resultHeight = receivedHeight;
                resultDwellTimeMicroseconds = receivedDwellTimeMicroseconds;
                resultChannel1Enabled = receivedChannel1Enabled;
                resultChannel2Enabled = receivedChannel2Enabled;
            });
            width = resultWidth;
            height = resultHeight;
            dwellTimeMicroseconds = resultDwellTimeMicroseconds;
            channel1Enabled = resultChannel1Enabled;
            channel2Enabled = resultChannel2Enabled;
        }

        public void ImageSetConfiguration(int width, int height, int dwellTimeMicroseconds, bool channel1Enabled, bool channel2Enabled)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localwidth = width;
                int localheight = height;
                int localdwellTimeMicroseconds = dwellTimeMicroseconds;
                bool localchannel1Enabled = channel1Enabled;
                bool localchannel2Enabled = channel2Enabled;
                this.currentServiceConnection?.BrukerService.ImageSetConfiguration(localwidth, localheight, localdwellTimeMicroseconds, localchannel1Enabled, localchannel2Enabled);
            });
        }

        public void ImageAcquireImage(int channel, bool showProgress, out ImageStream image, out ImageInfo imageInfo)
        {
            ImageStream resultImage = default;
            ImageInfo resultImageInfo = default;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localchannel = channel;
                bool localshowProgress = showProgress;
                ImageStream receivedImage = resultImage;
                ImageInfo receivedImageInfo = resultImageInfo;
                this.currentServiceConnection?.BrukerService.ImageAcquireImage(localchannel, localshowProgress, out receivedImage, out receivedImageInfo);
                resultImage = receivedImage;
                resultImageInfo = receivedImageInfo;
            });
            image = resultImage;
            imageInfo = resultImageInfo;
        }

        public void ImageSetPoint(int x, int y)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localx = x;
                int localy = y;
                this.currentServiceConnection?.BrukerService.ImageSetPoint(localx, localy);
            });
        }

        public void StartSpectrumLifeTimeMeasurement(int SPU, int liveTime)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                int localliveTime = liveTime;
                this.currentServiceConnection?.BrukerService.StartSpectrumLifeTimeMeasurement(localSPU, localliveTime);
            });
        }

        public void StartSpectrumMeasurement(int SPU, int realTime)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                int localrealTime = realTime;
                this.currentServiceConnection?.BrukerService.StartSpectrumMeasurement(localSPU, localrealTime);
            });
        }

        public void GetSpectrumMeasureState(int SPU, out bool running, out double state, out double pulseRate)
        {
            bool resultRunning = default;
            // State and pulse rate start as NaN, so a call that never reaches a channel returns
            // NaN for both and running as false, rather than zeros that look like real readings.
            double resultState = double.NaN;
            double resultPulseRate = double.NaN;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                bool receivedRunning = resultRunning;
                double receivedState = resultState;
                double receivedPulseRate = resultPulseRate;
                this.currentServiceConnection?.BrukerService.GetSpectrumMeasureState(localSPU, out receivedRunning, out receivedState, out receivedPulseRate);
                resultRunning = receivedRunning;
                resultState = receivedState;
                resultPulseRate = receivedPulseRate;
            });
            running = resultRunning;
            state = resultState;
            pulseRate = resultPulseRate;
        }

        public void StopSpectrumMeasurement(int SPU)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                this.currentServiceConnection?.BrukerService.StopSpectrumMeasurement(localSPU);
            });
        }

        public void ReadSpectrum(int SPU)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                this.currentServiceConnection?.BrukerService.ReadSpectrum(localSPU);
            });
        }

        public void GetSpectrum(int index, out XRaySpectrum spectrum)
        {
            XRaySpectrum resultSpectrum = default;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localindex = index;
                XRaySpectrum receivedSpectrum = resultSpectrum;
                this.currentServiceConnection?.BrukerService.GetSpectrum(localindex, out receivedSpectrum);
                resultSpectrum = receivedSpectrum;
            });
            spectrum = resultSpectrum;
        }

        public void StartPointListMeasurement(int SPU, int segmentCount, XRayCoordinate[] xRayCoordinates, int collectionTimeMilliseconds)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                int localsegmentCount = segmentCount;
                XRayCoordinate[] localxRayCoordinates = xRayCoordinates;
                int localcollectionTimeMilliseconds = collectionTimeMilliseconds;
                this.currentServiceConnection?.BrukerService.StartPointListMeasurement(localSPU, localsegmentCount, localxRayCoordinates, localcollectionTimeMilliseconds);
            });
        }

        public void GetPointListSpectrum(int index, out XRaySpectrum spectrum)
        {
            XRaySpectrum resultSpectrum = default;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localindex = index;
                XRaySpectrum receivedSpectrum = resultSpectrum;
                this.currentServiceConnection?.BrukerService.GetPointListSpectrum(localindex, out receivedSpectrum);
                resultSpectrum = receivedSpectrum;
            });
            spectrum = resultSpectrum;
        }

        public void GetSpectrometerConfiguration(int SPU, out uint maxEnergy, out uint pulseThroughput)
        {
            uint resultMaxEnergy = default;
            uint resultPulseThroughput = default;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                uint receivedMaxEnergy = resultMaxEnergy;
                uint receivedPulseThroughput = resultPulseThroughput;
                this.currentServiceConnection?.BrukerService.GetSpectrometerConfiguration(localSPU, out receivedMaxEnergy, out receivedPulseThroughput);
                resultMaxEnergy = receivedMaxEnergy;
                resultPulseThroughput = receivedPulseThroughput;
            });
            maxEnergy = resultMaxEnergy;
            pulseThroughput = resultPulseThroughput;
        }

        public void GetSpectrometerParam(int SPU, string name, out double value)
        {
            // NaN is returned when the call never reaches a channel.
            double resultValue = double.NaN;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                string localname = name;
                double receivedValue = resultValue;
                this.currentServiceConnection?.BrukerService.GetSpectrometerParam(localSPU, localname, out receivedValue);
                resultValue = receivedValue;
            });
            value = resultValue;
        }

        public void GetSpectrometerParams(int SPU, out string spectrometerParameters)
        {
            // An empty string, not null, is returned when the call never reaches a channel.
            string resultSpectrometerParameters = "";
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                string receivedSpectrometerParameters = resultSpectrometerParameters;
                this.currentServiceConnection?.BrukerService.GetSpectrometerParams(localSPU, out receivedSpectrometerParameters);
                resultSpectrometerParameters = receivedSpectrometerParameters;
            });
            spectrometerParameters = resultSpectrometerParameters;
        }

        public string SendRclCommand(int SPU, string command)
        {
            string result = null;
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                string localcommand = command;
                string localresult = null;
                localresult = this.currentServiceConnection?.BrukerService.SendRclCommand(localSPU, localcommand);
                result = localresult;
            });
            return result;
        }

        public void HyMapStart(int SPU, int PixelTime, int RealTime)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                int localSPU = SPU;
                int localPixelTime = PixelTime;
                int localRealTime = RealTime;
                this.currentServiceConnection?.BrukerService.HyMapStart(localSPU, localPixelTime, localRealTime);
            });
        }
        public void HyMapStop(bool WaitForFrameEnd)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                bool localWaitForFrameEnd = WaitForFrameEnd;
                this.currentServiceConnection?.BrukerService.HyMapStop(localWaitForFrameEnd);
            });
        }

        public void HyMapSaveToFile(string fileName)
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                string localfileName = fileName;
                this.currentServiceConnection?.BrukerService.HyMapSaveToFile(localfileName);
            });
        }

        public void CloseClient()
        {
            this.ExecuteBrukerFunctionWithRetry(() =>
            {
                this.currentServiceConnection?.BrukerService.CloseClient();
            });
        }




        /// <summary>
        /// Adapts a void call to the generic overload by returning null, so both overloads share
        /// the same attempt, cancel and reconnect rules.
        /// </summary>
        public void ExecuteBrukerFunctionWithRetry(Action action)
        {
            this.ExecuteBrukerFunctionWithRetry<Object>(() =>
            {
                action();
                return null;
            });
        }

        /// <summary>
        /// Runs the call up to maxAttemptCount times. After a fault it disconnects, waits for a
        /// fresh Connect, sleeps retryInterval and tries again. When all attempts fail it throws an
        /// AggregateException, and cancellation ends the loop with OperationCanceledException.
        /// </summary>
        public T ExecuteBrukerFunctionWithRetry<T>(Func<T> action)
        {
            List<Exception> exceptions = new List<Exception>();
            for (int attempted = 0; attempted < maxAttemptCount; attempted++)
            {
                try
                {
                    if (attempted > 0)
                    {
                        // The sleep comes before the token check, so a cancel during the pause
                        // stops the loop before the next call.
                        Thread.Sleep(this.retryInterval);
                    }
                    CancellationToken.ThrowIfCancellationRequested();
                    // On a retry, a missing channel would turn the ?. call into a silent no-op
                    // that returns defaults. Throwing instead counts the attempt as failed.
                    if (attempted > 0 && this.currentServiceConnection == null)
                    {
                        throw new CommunicationException("No Bruker service channel is available");
                    }
                    // While the call runs, a cancel force-closes the channel so a blocked WCF call
                    // returns. Disposing the registration at the end of the block detaches this
                    // callback.
                    using (CancellationToken.Register(() =>
                    {
                        this.mineralogyLoggingService.Info($"<Retry.Do> Received Cancel request while communicating with BrukerService. Force close the connection...");
                        this.Disconnect();
                    }))
                    {
                        var result = action();

                        if (attempted > 0)
                        {
                            this.mineralogyLoggingService.Warn($"<Retry.Do> Bruker service call successfully recovered on {attempted} try");
                        }

                        return result;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown unchanged and is not retried.
                    throw;
                }
                catch (Exception ex)
                {
                    // A fault raised because the cancel callback closed the channel is reported as
                    // cancellation rather than retried.
                    if (CancellationToken.IsCancellationRequested)
                    {
                        this.mineralogyLoggingService.Info($"<Retry.Do Cancellation is required. Stopping retry...");
                        throw new OperationCanceledException(CancellationToken);
                    }

                    // IsRetrying is true only while this catch block logs and reconnects; the
                    // finally resets it before the next sleep.
                    IsRetrying = true;
                    // Call faults and failed reconnects are both collected, so after 15 attempts
                    // the final AggregateException can hold up to 30 entries.
                    exceptions.Add(ex);
                    this.mineralogyLoggingService.Warn(
                        $"<Retry.Do> Bruker service call fault. IsConnected: {this.IsConnected}, Attempt {attempted + 1}/{maxAttemptCount}, Retrying in {this.retryInterval}...",
                        ex);
                    try
                    {
                        this.mineralogyLoggingService.Warn($"<Retry.Do> Disconnecting...");
                        // Disconnect clears the held channel, so the next attempt proceeds only if
                        // Connect finds a new one. When IsConnected was true, Disconnect also
                        // starts a background TestBrukerConnection, and connectionCheckLock keeps
                        // that probe from overlapping the Connect below.
                        this.Disconnect();
                        this.mineralogyLoggingService.Warn($"<Retry.Do> Reconnecting...");
                        // Connect is waited on, and an attempt that still finds no channel fails
                        // and is retried.
                        this.Connect().Wait(this.CancellationToken);
                        this.mineralogyLoggingService.Warn($"<Retry.Do> Ready to retry...");
                    }
                    catch (Exception e)
                    {
                        this.mineralogyLoggingService.Error($"<Retry.Do> Unhandled exception in retry attempting to disconnect + reconnect", e);
                        exceptions.Add(e);
                    }
                }
                finally
                {
                    IsRetrying = false;
                }
            }

            this.mineralogyLoggingService.Error(
                $"<Retry.Do> Bruker service call fault. Retry exhausted. Throwing... IsConnected: {this.IsConnected}, maxAttemptCount {maxAttemptCount}, RetryInterval {this.retryInterval}");

            throw new AggregateException(exceptions);

        }


        /// <summary>
        /// With the one-second retryInterval, fifteen failed attempts spend at least 14 seconds
        /// sleeping before the AggregateException, plus the time each reconnect probe takes.
        /// </summary>
        private const int maxAttemptCount = 15;
        private TimeSpan retryInterval = TimeSpan.FromSeconds(1);
        private bool isRetrying;

        public bool IsRetrying
        {
            get => isRetrying;
            private set
            {
                // Raises IsRetryingChanged only when the value actually changes.
                if (value == isRetrying)
                {
                    return;
                }
                isRetrying = value;
                IsRetryingChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler IsRetryingChanged;
    }
}
