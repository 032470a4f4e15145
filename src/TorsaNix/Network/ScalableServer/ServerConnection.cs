/*
 * Keeps one TLS session over TCP to the game server and turns requests and replies into framed
 * bytes and queued events. Connect resolves the host and opens the socket asynchronously, and
 * BeginConnectCallback finishes the handshake against a public-key pin. Reconnect, two timers, app
 * pause, user changes and reachability or heartbeat reports decide when the link is dropped or
 * retried. Send methods build a Packet, EnqueuePacketToBeSentToServer numbers and queues it, and
 * SendNextPacketToServer with SendCallback writes one length-prefixed frame at a time. The first
 * completed write starts a read loop that reassembles frames in a shared buffer and hands each
 * parsed message to DispatchMessage.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Timers;
using TorsaNix.Foundation;
using TorsaNix.Network.RestApi;
using TorsaNix.Utils;
using com.zenmerix;
using Google.Protobuf;
using UnityEngine;
using com.zenmerix.@async;
using com.zenmerix.game.push;
using com.zenmerix.mm;

namespace TorsaNix.Network.ScalableServer
{
    /// <summary>
    /// Socket callbacks and System.Timers handlers run off the calling thread, so the connection
    /// state, streams, in-flight packet and receive buffer below are reached from several threads.
    /// Dispose closes the link and unhooks the user-details handler.
    /// </summary>
    public class ServerConnection : IDisposable
    {
        /// <summary>
        /// Tag passed to every logger and tester call in this class, so all of its output can be
        /// filtered by one name.
        /// </summary>
        private const string _kModuleName = "ServerConnection";

        #region Class BufferPacket

        /// <summary>
        /// Receive-side reassembly state for the current connection. Bytes holds every byte read
        /// and not yet consumed, PacketSize is the body length read from the first four of those
        /// bytes, and BytesToRead is how many more bytes the front frame still needs, with 0
        /// meaning a whole frame is buffered.
        /// </summary>
        private class BufferPacket
        {
            public List<byte> Bytes = new List<byte>();
            /// <summary>
            /// Stays null until ComputeStateReceive first runs, and null again whenever the size
            /// helper yields no size. LogAllBytes reports it only when it has a value.
            /// </summary>
            public int? BytesToRead = null;
            public int? PacketSize = null;
            /// <summary>
            /// Holds the last frame cut out of Bytes. It is kept after parsing so that LogPacket
            /// can hex-dump it when handling that frame throws.
            /// </summary>
            public MemoryStream StreamPacket = null;
        }

        #endregion

        #region Class StateObject

        // State object for receiving data from remote device.  
        private class StateObject
        {
            // Client stream.  
            public Stream WorkStream = null;
            // Size of receive buffer.  
            public const int BufferSize = 256;
            // Receive buffer. 
            public byte[] Buffer = new byte[BufferSize];

            public Action CallbackSent = null;
        }

        #endregion

        #region Networking variables

        /// <summary>
        /// Backing field for the ConnectionState property. Writes should go through the property,
        /// because the setter is what raises the connected, failed and disconnected events.
        /// </summary>
        private ConnectionState _connectionState;

        /// <summary>
        /// Built from the first resolved address and the configured port on each Connect. It is
        /// replaced, not reused, by the next attempt.
        /// </summary>
        private IPEndPoint _endPoint;
        private Socket _socket;
        private SslStream _sslStream;
        private NetworkStream _networkStream;

        /// <summary>
        /// One instance for the lifetime of this object, reused across connections. CloseConnection
        /// clears its bytes so that a partial frame from a dead link is never joined to data from
        /// the next one.
        /// </summary>
        private readonly BufferPacket _receivedBufferPacket = new BufferPacket();
        /// <summary>
        /// Concurrent because send methods may be called from any thread while SendCallback
        /// dequeues on an I/O thread. Each entry pairs a packet with the optional action to run
        /// once its bytes are written.
        /// </summary>
        private readonly ConcurrentQueue<KeyValuePair<Packet, Action>> _pendingPacketsToBeSentToServer = new ConcurrentQueue<KeyValuePair<Packet, Action>>();
        /// <summary>
        /// Non-null exactly while a write is outstanding. SendNextPacketToServer uses it as the
        /// gate that allows one write at a time, SendCallback clears it when the write ends, and
        /// CloseConnection drops it.
        /// </summary>
        private Packet _packetBeingSent;

        /// <summary>
        /// System.Timers timers raise Elapsed on thread-pool threads, so ReconnectionTimerElapsed
        /// and DisconnectionTimerElapsed run concurrently with socket callbacks.
        /// </summary>
        private Timer _reconnectionTimer;
        private Timer _disconnectionTimer;
        /// <summary>
        /// Counts attempts in the current reconnection cycle. It is reset to 0 only when
        /// StartReconnectionTimer creates a new timer.
        /// </summary>
        private int _reconnectionAttempt;
        /// <summary>
        /// Caps the number of reconnection attempts in a cycle. PingUntilResponse also uses it as
        /// the bound on its polling rounds.
        /// </summary>
        private int _maxReconnectionAttempt = 10;
        /// <summary>
        /// Cleared as soon as the app resumes, unlike the public DisconnectedOnPause, which stays
        /// set until a connect succeeds.
        /// </summary>
        private bool _disconnectedOnPause;
        /// <summary>
        /// Set by Reconnect so that repeated calls do nothing while a cycle runs. Only a successful
        /// connect in BeginConnectCallback clears it, and that also stops the reconnection timer.
        /// </summary>
        private bool _forceReconnection;
        /// <summary>
        /// Source of packet ids. The pre-increment makes the first id 1, and the count is not reset
        /// on reconnect, so ids keep rising for the whole life of this object.
        /// </summary>
        private long _sentPacketsCount;
        /// <summary>
        /// Tells whether the read loop has been started on the current connection. Connect and
        /// CloseConnection reset it, and SendCallback starts reading and sets it after the first
        /// write.
        /// </summary>
        private bool _readyToReceive;
        
        /// <summary>
        /// Last reachability value acted on. It starts true, so a first report of "reachable"
        /// counts as no change and is ignored.
        /// </summary>
        private bool _isNetworkReachable = true;
        /// <summary>
        /// Set only when Disconnect is called for network loss. NetworkReachabilityDidChange
        /// reconnects on regained reachability only while it is set, and Connect, Reconnect and
        /// DisconnectAfterDelay clear it.
        /// </summary>
        private bool _reconnectOnNetworkReached;
        
        #endregion

        #region Constructors

        /// <summary>
        /// The heartbeat handler is attached once on a successful connect and removed on a failed
        /// connect. Reachability from the community hub is linked now if the hub is already
        /// running, and otherwise when it starts.
        /// </summary>
        public ServerConnection(NetworkParameters networkParameters)
        {
            // The only assignment of the get-only property. Host name, port, pins and reconnect
            // delay are all read from it later.
            NetworkParameters = networkParameters;
            // Any update to the user's details makes OnUserDetailsUpdated drop the connection
            // gracefully.
            CoreApplication.Instance.OAuthGate.OnUserDetailsUpdated += OnUserDetailsUpdated;

            // Covers a hub that starts after this object is built. The direct call below covers a
            // hub that is already running, and _LinkCommunityHub itself returns early while no hub
            // is launched.
            CoreApplication.Instance.CommunityHubLauncher.communityHubDidStart += _LinkCommunityHub;

            _LinkCommunityHub();

            ConnectedToServer += delegate
            {
                // The handler is removed before it is added, so repeated successful connects leave
                // exactly one subscription rather than stacking duplicates.
                CoreApplication.Instance.ScalableServerManager.HeartbeatWorkflow.HeartbeatStateDidChange -=
                    HeartbeatStateDidChange;
                CoreApplication.Instance.ScalableServerManager.HeartbeatWorkflow.HeartbeatStateDidChange +=
                    HeartbeatStateDidChange;
            };
            FailedToConnectToServer += delegate
            {
                CoreApplication.Instance.ScalableServerManager.HeartbeatWorkflow.HeartbeatStateDidChange -=
                    HeartbeatStateDidChange;
            };
        }
        
        public void Dispose()
        {
            CoreApplication.Instance.OAuthGate.OnUserDetailsUpdated -= OnUserDetailsUpdated;

            // When connected, this queues a disconnect request and closes once it is written. In
            // any lower state it only stops the two timers.
            Disconnect(false);

            if (CoreApplication.IsQuitting)
            {
                return;
            }

            // Runs only when the app is not quitting, since the quitting check above returns
            // first.
            CoreApplication.Instance.CommunityHubLauncher.communityHubDidStart -= _LinkCommunityHub;
        }

        #endregion
        
        #region Connection methods

        /// <summary>
        /// Subscribes to the hub's reachability reports only once the hub is launched. It is called
        /// from the constructor and again from the hub-start event.
        /// </summary>
        private void _LinkCommunityHub()
        {
            if (!CoreApplication.Instance.CommunityHubLauncher.IsCommunityHubLaunched)
            {
                return;
            }

            CoreApplication.Instance.CommunityHub.networkReachabilityDidChange += NetworkReachabilityDidChange;
        }
        
        public void Connect()
        {
            // A connection needs the private-scope token. Without it the test logs an error and
            // the method returns with no state change and no event.
            if (!GalterixTester.Test(CoreApplication.Instance.OAuthGate.HasPrivateToken, GalterixLogger.Severity.Error, _kModuleName, "Trying to Connect without having a private scope token"))
            {
                return;
            }
        
            GalterixLogger.Info(_kModuleName, $"Connect  ConnectionState:{ConnectionState}");

            // The flag and the delayed-disconnect timer are cleared before the redundancy check,
            // so even a redundant Connect call cancels a pending delayed disconnect.
            _reconnectOnNetworkReached = false;
            StopDisconnectionTimer();
        
            // Comparisons rely on the declared order of the ConnectionState values. Here an
            // attempt already in progress, or an established link, makes the call a no-op with a
            // warning.
            if (ConnectionState >= ConnectionState.Connecting)
            {
                GalterixLogger.Warning(_kModuleName, "Redundant Connect() attempt");
                return;
            }

            try
            {
                // Blocking DNS lookup on the calling thread that takes only the first address,
                // which may be IPv4 or IPv6. A failed lookup, or an empty address list, throws
                // into the catch below.
                IPAddress address = Dns.GetHostEntry(NetworkParameters.HostName).AddressList[0];
                GalterixLogger.Info(_kModuleName, "Connecting to Scalable Server",
                    new Hashtable
                    {
                        {"internet protocol", $"IPv{(address.AddressFamily == AddressFamily.InterNetworkV6 ? "6" : "4")}"},
                        {"host name", NetworkParameters.HostName},
                        {"host port", NetworkParameters.HostPort}
                    });
                
                _endPoint = new IPEndPoint(address, NetworkParameters.HostPort);
                // The socket's address family must match the resolved address, or the connect
                // would fail.
                _socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                // Connecting is set before BeginConnect starts, so a Connect on another thread in
                // the meantime hits the redundancy check. The completion may run on another thread
                // before this method returns.
                ConnectionState = ConnectionState.Connecting;
                _socket.BeginConnect(_endPoint, BeginConnectCallback, _socket);

                // Reading is not started here. SendCallback starts it after the first successful
                // write on the new connection.
                _readyToReceive = false;
            }
            catch (Exception ex)
            {
                GalterixLogger.LogException(ex, _kModuleName);
                EventManager.Instance.QueueEvent(DidDetectError, ex);

                // Moving to FailedToConnect raises FailedToConnectToServer, and the constructor's
                // handler for that event detaches the heartbeat listener.
                ConnectionState = ConnectionState.FailedToConnect;
            }
        }

        public void Reconnect()
        {
            GalterixLogger.Info(_kModuleName, $"Reconnect  ConnectionState:{ConnectionState}");
            // Only one reconnection cycle runs at a time. The flag is cleared only by a successful
            // connect.
            if (_forceReconnection)
            {
                return;
            }

            _forceReconnection = true;

            _reconnectOnNetworkReached = false;
            // Dropping to NotConnected lets ReconnectionTimerElapsed attempt a connect. If the
            // state was Connected, the setter also raises DisconnectedFromServer.
            ConnectionState = ConnectionState.NotConnected;
            // A timer is created only when none exists, and creating it resets the attempt count
            // to 0.
            StartReconnectionTimer();
            StopDisconnectionTimer();
            // The first attempt runs at once instead of waiting for AutoReconnectDelay. Later
            // attempts come from the timer ticks.
            ReconnectionTimerElapsed(null, null);
        }

        public void Disconnect(bool disconnectedOnNetworkLoss = false)
        {
            GalterixLogger.Info(_kModuleName, $"Disconnect  ConnectionState:{ConnectionState}");
            
            // Only a disconnect caused by network loss arms reconnect-on-reachable. Every other
            // call clears the flag, including the default call with false.
            _reconnectOnNetworkReached = disconnectedOnNetworkLoss;
            StopReconnectionTimer();
            StopDisconnectionTimer();

            // Below Connected there is no session to close, and an attempt still connecting is
            // left running. Only the timers have been stopped at this point.
            if (ConnectionState < ConnectionState.Connected)
            {
                return;
            }

            // After a network loss a write cannot be delivered, so the link closes at once.
            // Otherwise a disconnect request is queued and CloseConnection runs from its sent
            // callback in SendCallback, after the request has been written.
            if (disconnectedOnNetworkLoss)
            {
                CloseConnection();
            }
            else
            {
                SendAsyncDisconnectRequest(()=>
                {
                    CloseConnection();
                });
            }
        }

        public void DisconnectAfterDelay()
        {
            GalterixLogger.Info(_kModuleName, $"DisconnectAfterDelay  ConnectionState:{ConnectionState}");
            _reconnectOnNetworkReached = false;
            // The timer has a fixed 10 s interval and ends in a graceful Disconnect. A new timer
            // is started only when none is running, so repeated calls do not push the deadline
            // back.
            StartDisconnectionTimer();
        }

        public void PreventFromDelayedDisconnection()
        {
            GalterixLogger.Info(_kModuleName, $"PreventFromDelayedDisconnection  ConnectionState:{ConnectionState}");
            // The test logs a warning whenever the state is not Connected. The timer is stopped in
            // every case.
            GalterixTester.Test(ConnectionState == ConnectionState.Connected, GalterixLogger.Severity.Warning, _kModuleName, "Trying to stop delayed disconnection while state is \"Connected\"");
            StopDisconnectionTimer();
        }

        /// <summary>
        /// Public flag set when a pause tears the link down. Only a successful connect in
        /// BeginConnectCallback clears it.
        /// </summary>
        public bool DisconnectedOnPause { get; private set; }

        public void OnApplicationPause(bool isPaused)
        {
            GalterixLogger.Info(_kModuleName, $"OnApplicationPause isPaused:{isPaused}  ConnectionState:{ConnectionState}  _disconnectedOnPause:{_disconnectedOnPause}");
            // Pausing while connecting or connected disconnects gracefully and records it. If the
            // state is still Connecting, Disconnect returns after stopping the timers, but the
            // flags are still set.
            if (isPaused && ConnectionState >= ConnectionState.Connecting)
            {
                _disconnectedOnPause = true;
                DisconnectedOnPause = true;
                Disconnect(false);
            }
            else if (!isPaused && ConnectionState < ConnectionState.Connected && _disconnectedOnPause)
            {
                _disconnectedOnPause = false;
                Reconnect();
            }
        }
        
        private void OnUserDetailsUpdated(User user)
        {
            // Every update to the user's details drops the connection gracefully, and nothing in
            // this class reconnects in response.
            Disconnect(false);
        }
        
        private void NetworkReachabilityDidChange(bool isNetworkReachable)
        {
            GalterixLogger.Info(_kModuleName, $"NetworkReachabilityDidChange isNetworkReachable:{isNetworkReachable}  ConnectionState:{ConnectionState}  _disconnectedOnPause:{_disconnectedOnPause}  _isNetworkReachable:{_isNetworkReachable}");
            
            // Reports from the hub and from the heartbeat both arrive here. Repeats of the current
            // value are ignored, so each real transition is acted on once.
            if (_isNetworkReachable == isNetworkReachable)
            {
                return;
            }

            _isNetworkReachable = isNetworkReachable;

            // On loss of reachability, a connecting or connected link is closed at once and
            // reconnect-on-reachable is armed. For Connecting, Disconnect only stops the timers
            // but still sets that flag.
            if (!_isNetworkReachable && ConnectionState >= ConnectionState.Connecting)
            {
                Disconnect(true);
            }
            else if (_isNetworkReachable && ConnectionState < ConnectionState.Connected && _reconnectOnNetworkReached)
            {
                Reconnect();
            }
        }

        /// <summary>
        /// Stable and Unstable count as reachable, and Degraded and Failure as unreachable.
        /// Disabled, the heartbeat stopped when no longer authenticated, tells nothing of the
        /// network and is ignored, so that a reconnection cycle runs on. On
        /// Failure, a polling coroutine is started first. It waits 5 s before its first request, so
        /// the unreachable report below is always applied before any recovery report.
        /// </summary>
        private void HeartbeatStateDidChange(HeartbeatState heartbeatState)
        {
            if (CoreApplication.IsQuitting || heartbeatState == HeartbeatState.Disabled)
            {
                return;
            }
            
            GalterixLogger.Info(_kModuleName, $"HeartbeatStateDidChange heartbeatState:{heartbeatState}  ConnectionState:{ConnectionState}  _disconnectedOnPause:{_disconnectedOnPause}");

            if (heartbeatState == HeartbeatState.Failure)
            {
                CoreApplication.ExecuteCoroutine(PingUntilResponse(()=>
                {
                    NetworkReachabilityDidChange(true);
                }));
            }

            NetworkReachabilityDidChange(heartbeatState == HeartbeatState.Stable || heartbeatState == HeartbeatState.Unstable);
        }

        private IEnumerator PingUntilResponse(Action connectionSuccess)
        {
            // Each round waits 5 s and then makes a web request, whose first callback reports the
            // network as reachable. The loop ends once _isNetworkReachable is true or the count
            // passes the cap. With a cap of 10 the count runs from 1 to 11, so there are at most
            // 11 rounds and about 55 s of waiting plus request time.
            int count = 0;
            do
            {
                count++;
                GalterixLogger.Debug(_kModuleName, $"PingUntilResponse {count}/{_maxReconnectionAttempt}");

                yield return new WaitForSeconds(5f);

                yield return WebChecker.WebRequest(()=> 
                {
                    connectionSuccess?.Invoke();
                }, null, "https://api.gameservice.example/healthz");
            }
            while (!_isNetworkReachable && count <= _maxReconnectionAttempt);
        }

        private void BeginConnectCallback(IAsyncResult asyncResult)
        {
            try
            {
                // The socket comes back through AsyncState. EndConnect throws for a refused or
                // failed connect, which sends control to the catch below.
                Socket socket = (Socket)asyncResult.AsyncState;
                socket.EndConnect(asyncResult);

                // The network stream wraps the _socket field, which is the same socket Connect
                // passed as AsyncState.
                _networkStream = new NetworkStream(_socket);
            
                // leaveInnerStreamOpen is true, so disposing the SSL stream leaves the network
                // stream open, and CloseConnection closes each one itself.
                // ValidateRemoteCertificate decides whether the server certificate is accepted.
                _sslStream = new SslStream(_networkStream, true, ValidateRemoteCertificate);
                // A blocking TLS handshake on the connect callback's thread. A rejected
                // certificate or a handshake error throws into the catch below.
                _sslStream.AuthenticateAsClient(NetworkParameters.HostName);

                // A successful connect ends any reconnection cycle, so a later Reconnect can start
                // a fresh one.
                if (_forceReconnection)
                {
                    _forceReconnection = false;
                    StopReconnectionTimer();
                }

                DisconnectedOnPause = false;
                // Connected is set last, after the TLS stream exists. The setter raises
                // ConnectedToServer, and the constructor's handler for it attaches the heartbeat
                // listener.
                ConnectionState = ConnectionState.Connected;
            }
            catch (Exception ex)
            {
                GalterixLogger.LogException(ex, _kModuleName);
                EventManager.Instance.QueueEvent(DidDetectError, ex);

                // A failed attempt closes what it opened and leaves Connecting, as a failure in
                // Connect does, so that the next attempt runs.
                _sslStream?.Dispose();
                _sslStream = null;
                _networkStream?.Dispose();
                _networkStream = null;
                _socket.Close();
                _socket = null;
                ConnectionState = ConnectionState.FailedToConnect;
            }
        }

        private bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Acceptance rests only on the public-key pin: sslPolicyErrors and chain are not
            // consulted. The key string must equal one pinned entry exactly, and an empty pin list
            // rejects every certificate.
            if (certificate == null)
            {
                return false;
            }
            string publicKey = certificate.GetPublicKeyString();
            
            for (int i = 0; i < NetworkParameters.PinPublicKeys.Length; i++)
            {
                if (publicKey.Equals(NetworkParameters.PinPublicKeys[i]))
                {
                    return true;
                }
            }

            GalterixTester.ReportError(_kModuleName, "The public key does not correspond to the key received from the server");
            return false;
        }

        private void HandleDisconnectedFromServer()
        {
            // Only an established link is torn down here. I/O errors seen while the state is below
            // Connected are ignored.
            if (ConnectionState < ConnectionState.Connected)
            {
                return;
            }
            // The link closes immediately without a disconnect request, and reconnect-on-reachable
            // is armed.
            Disconnect(true);
            // The code reconnects right away when no hub is launched to report reachability, or
            // when the hub reports the network as reachable. Otherwise it waits for
            // NetworkReachabilityDidChange to report recovery.
            if(!CoreApplication.Instance.CommunityHubLauncher.IsCommunityHubLaunched || CoreApplication.Instance.CommunityHub.IsNetworkReachable)
            {
                Reconnect();
            }
        }

        /// <summary>
        /// NotConnected is set first so that pending send and read callbacks see it and stop. The
        /// packet in flight and the bytes of a partial frame go with the connection. Streams are
        /// closed from the outermost inward, then the socket.
        /// </summary>
        private void CloseConnection()
        {
            GalterixLogger.Info(_kModuleName, "Close connection");
            // Stopping both timers keeps a pending reconnect tick or delayed disconnect from
            // acting on the closed link. Callers that want to retry, such as
            // HandleDisconnectedFromServer, start a new cycle afterwards.
            StopReconnectionTimer();
            StopDisconnectionTimer();

            ConnectionState = ConnectionState.NotConnected;
            _readyToReceive = false;
            _packetBeingSent = null;
            _receivedBufferPacket.Bytes.Clear();

            if (_sslStream != null)
            {
                _sslStream.Close();
                _sslStream.Dispose();
                _sslStream = null;
            }

            if (_networkStream != null)
            {
                _networkStream.Close();
                _networkStream.Dispose();
                _networkStream = null;
            }

            if (_socket != null)
            {
                // Shutdown can throw when the peer is already gone. The error is still reported,
                // and finally drops the socket reference either way.
                try
                {
                    _socket.Shutdown(SocketShutdown.Both);
                    _socket.Close();
                }
                catch (Exception ex)
                {
                    EventManager.Instance.QueueEvent(DidDetectError, ex);
                }
                finally
                {
                    _socket = null;
                }
            }
        }

        #endregion
        
        #region Connection Timers methods

        private void StartReconnectionTimer()
        {
            if (_reconnectionTimer == null)
            {
                _reconnectionAttempt = 0;
                // AutoReconnectDelay is read in seconds and scaled to milliseconds, so 3 gives a
                // 3000 ms interval. The timer keeps firing until StopReconnectionTimer is called.
                _reconnectionTimer = new Timer(NetworkParameters.AutoReconnectDelay * 1000f);
                _reconnectionTimer.Elapsed += ReconnectionTimerElapsed;
                _reconnectionTimer.Start();
            }
        }

        private void StopReconnectionTimer()
        {
            // Disposing and nulling the timer lets the next StartReconnectionTimer create a new
            // one and reset the attempt count.
            if (_reconnectionTimer != null)
            {
                _reconnectionTimer.Stop();
                _reconnectionTimer.Dispose();
                _reconnectionTimer = null;
            }
        }

        private void ReconnectionTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // An attempt still in flight makes the tick do nothing and does not count toward the
            // cap.
            if (ConnectionState == ConnectionState.Connecting)
            {
                return;
            }
            
            // Reaching this point while Connected is logged as an error and the state is forced to
            // NotConnected so that a new attempt can follow.
            if (!GalterixTester.Test(ConnectionState != ConnectionState.Connected, GalterixLogger.Severity.Error, _kModuleName, "Trying to reconnect while state is \"Connected\""))
            {
                ConnectionState = ConnectionState.NotConnected;
            }

            // Once the cap is reached the cycle ends: the timer stops, and FailedToConnect raises
            // FailedToConnectToServer.
            if (_reconnectionAttempt >= _maxReconnectionAttempt)
            {
                GalterixLogger.Error(_kModuleName, $"Can't reconnect to the server ({_reconnectionAttempt}/{_maxReconnectionAttempt})");

                StopReconnectionTimer();
                ConnectionState = ConnectionState.FailedToConnect;
                return;
            }

            // With AutoReconnectDelay 3 and each attempt failing fast, attempt 1 runs at once from
            // Reconnect and attempt 10 runs on the 3 s tick at 27 s. The 30 s tick then finds 10
            // >= 10 and gives up.
            _reconnectionAttempt++;
            GalterixLogger.Warning(_kModuleName, $"Reconnection attempt ({_reconnectionAttempt}/{_maxReconnectionAttempt}) ConnectionState:{ConnectionState}");
            // A connect starts only from NotConnected or a state ordered below it. Any other state
            // just uses up the attempt.
            if (ConnectionState <= ConnectionState.NotConnected)
            {
                Connect();
            }
        }

        private void StartDisconnectionTimer()
        {
            if (_disconnectionTimer == null)
            {
                // The 10 s interval is fixed, not taken from NetworkParameters. Disconnect stops
                // the timer when it fires, so it fires at most once.
                _disconnectionTimer = new Timer(10 * 1000);
                _disconnectionTimer.Elapsed += DisconnectionTimerElapsed;
                _disconnectionTimer.Start();
            }
        }

        private void StopDisconnectionTimer()
        {
            if (_disconnectionTimer != null)
            {
                _disconnectionTimer.Stop();
                _disconnectionTimer.Dispose();
                _disconnectionTimer = null;
            }
        }

        private void DisconnectionTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // A graceful disconnect, because the parameter defaults to false. Disconnect also
            // disposes this timer.
            Disconnect();
        }

        #endregion

        #region SendMessages methods

        /// <summary>
        /// Every send method follows this pattern: during application quit it queues nothing,
        /// otherwise it builds a numbered packet, fills its request and queues it. A returned id
        /// can be matched against the id passed to WillSendRequest, StartSendingRequest and
        /// DidSendRequest.
        /// </summary>
        public long SendAnswerInvitationRequest(long gameId, bool accept, byte[] userData = null)
        {
            if (CoreApplication.IsQuitting)
            {
                // -1 means no packet was queued. Real ids start at 1.
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.AnswerInvitationRequestFieldNumber);
            AnswerInvitationRequest request = new AnswerInvitationRequest();
            request.GameId = gameId;
            request.Accept = accept;
            if (userData != null)
            {
                // ByteString.CopyFrom copies the array, so the caller may reuse or change its
                // buffer after the call. Without user data the field keeps its default.
                request.UserData = ByteString.CopyFrom(userData);
            }

            pck.Payload.AnswerInvitationRequest = request;

            // The id is returned as soon as the packet is queued. This does not mean the bytes
            // have been written.
            return EnqueuePacketToBeSentToServer(pck);
        }

        public long SendAskPlayerInfoRequest(int playerId)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.AskPlayerInfoRequestFieldNumber);
            AskPlayerInfoRequest request = new AskPlayerInfoRequest();
            request.PlayerId = playerId;
            pck.Payload.AskPlayerInfoRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        /// <summary>
        /// Methods returning void give the caller no packet id. Their writes can only be seen
        /// through the generic send events.
        /// </summary>
        public void SendAskServerStatisticsRequest(bool subscribe)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.AskServerStatisticsRequestFieldNumber);
            AskServerStatisticsRequest request = new AskServerStatisticsRequest();
            request.Subscribe = subscribe;
            pck.Payload.AskServerStatisticsRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        /// <summary>
        /// Sends the caller's session and partner token as given. LogMessage builds an exclusion
        /// set naming partner_token and password fields.
        /// </summary>
        public void SendAsyncAuthRequest(string name, PartnerToken partnerToken, AsyncAuthRequest.Types.UserAgent userAgent, Session session, string gameType, 
                                            DeviceType device)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.AsyncAuthRequestFieldNumber);
            AsyncAuthRequest request = new AsyncAuthRequest();

            request.Name = name;
            request.PartnerToken = partnerToken;
            request.UserAgent = userAgent;
            request.Session = session;
            request.GameType = gameType;
            request.Device = device; 

            pck.Payload.AsyncAuthRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public long SendAsyncBuddyListRequest(List<string> webCardFilter = null)
        {
            if (CoreApplication.IsQuitting)
            {
                // During quit this one returns 0 instead of -1. Because queued ids start at 1, 0
                // also means nothing was queued.
                return 0;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.AsyncBuddyListRequestFieldNumber);
            AsyncBuddyListRequest request = new AsyncBuddyListRequest();
            if (webCardFilter != null)
            {
                // A null filter leaves the repeated field empty.
                request.WebcardFilter.AddRange(webCardFilter);
            }

            pck.Payload.AsyncBuddyListRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public long SendAsyncBuddyManagementRequest(AsyncBuddyManagementRequest.Types.Operation operation, AsyncBuddy buddy)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.AsyncBuddyManagementRequestFieldNumber);
            AsyncBuddyManagementRequest request = new AsyncBuddyManagementRequest();
            request.Operation = operation;
            request.Buddy = buddy;

            pck.Payload.AsyncBuddyManagementRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public void SendAsyncDisconnectRequest(Action callBackSent = null)
        {
            // Unlike the other send methods there is no quit check, so Disconnect from Dispose
            // still queues this request while the app quits.
            Packet pck = GeneratePacketWithRequestNumber(Message.AsyncDisconnectRequestFieldNumber);
            AsyncDisconnectRequest request = new AsyncDisconnectRequest();

            pck.Payload.AsyncDisconnectRequest = request;
            // The wrapper lets callBackSent be null. It runs from SendCallback only after EndWrite
            // succeeds on an open connection, so a write that fails or finishes after a close
            // never runs it.
            EnqueuePacketToBeSentToServer(pck, ()=>
            {
                callBackSent?.Invoke();
            });
        }

        public long SendAsyncIgnoreListRequest()
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.AsyncIgnoreListRequestFieldNumber);
            AsyncIgnoreListRequest request = new AsyncIgnoreListRequest();

            pck.Payload.AsyncIgnoreListRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public long SendAsyncIgnoreManagementRequest(AsyncIgnoreManagementRequest.Types.Operation operation, AsyncIgnore ignore)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.AsyncIgnoreManagementRequestFieldNumber);
            AsyncIgnoreManagementRequest request = new AsyncIgnoreManagementRequest();
            request.Operation = operation;
            request.Ignore = ignore;

            pck.Payload.AsyncIgnoreManagementRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public void SendAsyncUnlinkDeviceRequest(DeviceType device)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.AsyncUnlinkDeviceRequestFieldNumber);
            AsyncUnlinkDeviceRequest request = new AsyncUnlinkDeviceRequest();
            request.Device = device;

            pck.Payload.AsyncUnlinkDeviceRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public long SendCommitActionRequest(long gameId, int localPlayerId, byte[] nextState, List<int> nextPlayerIds, byte[] nextSummaryData = null,
                                          int turnIndex = 0, bool nextSimultaneous = false, List<int> simultaneousPlayers = null, bool broadcast = false, 
                                          int interruptionWindowDuration = 0, List<int> interruptionPlayer = null, int pauseTime = 0, int idleTime = 0)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.CommitActionRequestFieldNumber);
            CommitActionRequest request = new CommitActionRequest();
            request.GameId = gameId;
            request.PlayerId = localPlayerId;
            // nextState, nextPlayerIds and localPlayerId are always sent. The optional summary and
            // player lists are set only when not null, and unset numbers and flags keep their zero
            // or false defaults.
            request.NextState = ByteString.CopyFrom(nextState);
            request.NextPlayerIds.AddRange(nextPlayerIds);
            if (nextSummaryData != null)
            {
                request.NextSummaryData = ByteString.CopyFrom(nextSummaryData);
            }

            request.TurnIndex = turnIndex;
            request.NextSimultaneous = nextSimultaneous;
            if (simultaneousPlayers != null)
            {
                request.SimultaneousPlayers.AddRange(simultaneousPlayers);
            }

            request.Broadcast = broadcast;
            request.InterruptionWindowDuration = interruptionWindowDuration;
            if (interruptionPlayer != null)
            {
                request.InterruptionPlayer.AddRange(interruptionPlayer);
            }

            request.PauseTime = pauseTime;
            request.IdleTime = idleTime;
            pck.Payload.CommitActionRequest = request;

            return EnqueuePacketToBeSentToServer(pck);
        }

        public long SendEngageGameWithFriendsRequest(GameConfiguration gameConfiguration, List<int> friends, byte[] userData = null,
                                                       byte[] initialState = null, byte[] initialStateSummary = null)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.EngageGameWithFriendsRequestFieldNumber);
            EngageGameWithFriendsRequest request = new EngageGameWithFriendsRequest();
            // Friends are copied in the caller's order. The optional byte arrays are copied only
            // when given.
            request.Friends.AddRange(friends);
            request.Configuration = gameConfiguration;
            if (userData != null)
            {
                request.UserData = ByteString.CopyFrom(userData);
            }

            if (initialState != null)
            {
                request.InitialState = ByteString.CopyFrom(initialState);
            }

            if (initialStateSummary != null)
            {
                request.InitialSummaryData = ByteString.CopyFrom(initialStateSummary);
            }

            pck.Payload.EngageGameWithFriendsRequest = request;

            return EnqueuePacketToBeSentToServer(pck);
        }

        public void SendEnterLobbyRequest()
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.EnterLobbyRequestFieldNumber);
            EnterLobbyRequest request = new EnterLobbyRequest();
            pck.Payload.EnterLobbyRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public void SendExitLobbyRequest()
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.ExitLobbyRequestFieldNumber);
            ExitLobbyRequest request = new ExitLobbyRequest();
            pck.Payload.ExitLobbyRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public void SendGameAbortedConfirmationRequest(long gameId, int localPlayerId)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.GameAbortedConfirmationRequestFieldNumber);
            GameAbortedConfirmationRequest request = new GameAbortedConfirmationRequest();
            request.GameId = gameId;
            request.PlayerId = localPlayerId;
            pck.Payload.GameAbortedConfirmationRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public long SendGameForfeitRequest(long gameId)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.GameForfeitRequestFieldNumber);
            GameForfeitRequest request = new GameForfeitRequest();
            request.GameId = gameId;
            pck.Payload.GameForfeitRequest = request;

            return EnqueuePacketToBeSentToServer(pck);
        }

        public void SendGameOutcomeConfirmationRequest(long gameId, int localPlayerId)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.GameOutcomeConfirmationRequestFieldNumber);
            GameOutcomeConfirmationRequest request = new GameOutcomeConfirmationRequest();
            request.GameId = gameId;
            request.PlayerId = localPlayerId;
            pck.Payload.GameOutcomeConfirmationRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public long SendGameOverRequest(long gameId, List<FinalScore> finalScore, List<PlayerAchievementUpdate> achievementsAwarded = null, byte[] data = null)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.GameOverRequestFieldNumber);
            GameOverRequest request = new GameOverRequest();
            request.GameId = gameId;
            if (achievementsAwarded != null)
            {
                request.AchievementsAwarded.AddRange(achievementsAwarded);
            }

            if (data != null)
            {
                request.Data = ByteString.CopyFrom(data);
            }

            // Final scores are always added, after the optional achievements and data.
            request.FinalScores.AddRange(finalScore);
            pck.Payload.GameOverRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public void SendGetChatHistoryRequest(long? gameId = null)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.GetChatHistoryRequestFieldNumber);
            GetChatHistoryRequest request = new GetChatHistoryRequest();
            // With no gameId the field keeps its default, so the request carries no game.
            if (gameId.HasValue)
            {
                request.GameId = gameId.Value;
            }

            pck.Payload.GetChatHistoryRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public long SendGetClocksRequest(long gameId)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.GetClocksRequestFieldNumber);
            GetClocksRequest request = new GetClocksRequest();
            request.GameId = gameId;
            pck.Payload.GetClocksRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public void SendLeaveSyncGameRequest(long gameId)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.LeaveSyncGameRequestFieldNumber);
            LeaveSyncGameRequest request = new LeaveSyncGameRequest();
            request.GameId = gameId;
            pck.Payload.LeaveSyncGameRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public long SendLobbyCreateGameRequest(GameConfiguration gameConfiguration, string password = "", byte[] userData = null, 
                                                 byte[] initialState = null, byte[] initialStateSummary = null)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.LobbyCreateGameRequestFieldNumber);
            LobbyCreateGameRequest request = new LobbyCreateGameRequest();
            request.Configuration = gameConfiguration;
            // The empty default password is sent as an empty string, not left out.
            request.Password = password;
            if (userData != null)
            {
                request.UserData = ByteString.CopyFrom(userData);
            }

            if (initialState != null)
            {
                request.InitialState = ByteString.CopyFrom(initialState);
            }

            if (initialStateSummary != null)
            {
                request.InitialSummaryData = ByteString.CopyFrom(initialStateSummary);
            }

            pck.Payload.LobbyCreateGameRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public long SendLobbyJoinGameRequest(long gameId, string password = "", byte[] userData = null)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.LobbyJoinGameRequestFieldNumber);
            LobbyJoinGameRequest request = new LobbyJoinGameRequest();
            request.GameId = gameId;
            request.Password = password;
            if (userData != null)
            {
                request.UserData = ByteString.CopyFrom(userData);
            }

            pck.Payload.LobbyJoinGameRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public long SendLobbyLeaveGameRequest(long gameId)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.LobbyLeaveGameRequestFieldNumber);
            LobbyLeaveGameRequest request = new LobbyLeaveGameRequest();
            request.GameId = gameId;
            pck.Payload.LobbyLeaveGameRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public long SendLobbyStartGameRequest(long gameId, bool fillWithRobots = false, byte[] data = null)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.LobbyStartGameRequestFieldNumber);
            LobbyStartGameRequest request = new LobbyStartGameRequest();
            request.GameId = gameId;
            request.FillWithRobots = fillWithRobots;
            if (data != null)
            {
                request.Data = ByteString.CopyFrom(data);
            }

            pck.Payload.LobbyStartGameRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public void SendMulticastChatRequest(string text, long? gameId = null, List<int> recipientIds = null, int code = 0)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.MulticastChatRequestFieldNumber);
            MulticastChatRequest request = new MulticastChatRequest();
            request.Text = text;
            if (gameId.HasValue)
            {
                request.GameId = gameId.Value;
            }

            // A null list and an empty list both leave the recipients empty, and gameId is set
            // only when it has a value.
            if (recipientIds != null && recipientIds.Count > 0)
            {
                request.RecipientIds.AddRange(recipientIds);
            }

            request.Code = code;
            pck.Payload.MulticastChatRequest = request;

            EnqueuePacketToBeSentToServer(pck);
        }

        public long SendMulticastDataRequest(long gameId, byte[] data, List<int> recipientIds, bool presentPlayersOnly)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.MulticastDataRequestFieldNumber);
            MulticastDataRequest request = new MulticastDataRequest();
            request.GameId = gameId;
            // Unlike the optional fields in other requests, data and recipientIds are copied
            // without a null check.
            request.Data = ByteString.CopyFrom(data);
            request.RecipientIds.AddRange(recipientIds);
            request.PresentPlayersOnly = presentPlayersOnly;
            pck.Payload.MulticastDataRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public void SendRegisterPresenceRequest(List<int> playerIds)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.RegisterPresenceRequestFieldNumber);
            RegisterPresenceRequest request = new RegisterPresenceRequest();
            request.PlayerIds.AddRange(playerIds);
            pck.Payload.RegisterPresenceRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public void SendResumeSyncGameRequest(long gameId)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.ResumeSyncGameRequestFieldNumber);
            ResumeSyncGameRequest request = new ResumeSyncGameRequest();
            request.GameId = gameId;
            pck.Payload.ResumeSyncGameRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public long SendStartObserveGameRequest(long gameId)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.StartObserveGameRequestFieldNumber);
            StartObserveGameRequest request = new StartObserveGameRequest();
            request.GameId = gameId;
            pck.Payload.StartObserveGameRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public long SendStopObserveGameRequest(long gameId)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }
            
            Packet pck = GeneratePacketWithRequestNumber(Message.StopObserveGameRequestFieldNumber);
            StopObserveGameRequest request = new StopObserveGameRequest();
            request.GameId = gameId;
            pck.Payload.StopObserveGameRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public void SendSubscribePresenceServiceRequest()
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.SubscribePresenceRequestFieldNumber);
            // The request has no fields to fill, so a new empty instance is enough.
            pck.Payload.SubscribePresenceRequest = new SubscribePresenceServiceRequest();
            EnqueuePacketToBeSentToServer(pck);
        }

        public long SendSubscribeToObservableGameListRequest(bool subscribe)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.SubscribeToObservableGameListRequestFieldNumber);
            SubscribeToObservableGameListRequest request = new SubscribeToObservableGameListRequest();
            request.Subscribe = subscribe;
            pck.Payload.SubscribeToObservableGameListRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public void SendSwitchedToGameRequest(long? gameId = null)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.SwitchedToGameRequestFieldNumber);
            SwitchedToGameRequest request = new SwitchedToGameRequest();
            if (gameId.HasValue)
            {
                request.GameId = gameId.Value;
            }

            pck.Payload.SwitchedToGameRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public void SendUnregisterPresenceRequest(List<int> playerIds)
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.UnregisterPresenceRequestFieldNumber);
            UnregisterPresenceRequest request = new UnregisterPresenceRequest();
            request.PlayerIds.AddRange(playerIds);
            pck.Payload.UnregisterPresenceRequest = request;
            EnqueuePacketToBeSentToServer(pck);
        }

        public void SendUnsubscribePresenceServiceRequest()
        {
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.UnsubscribePresenceRequestFieldNumber);
            pck.Payload.UnsubscribePresenceRequest = new UnsubscribePresenceServiceRequest();
            EnqueuePacketToBeSentToServer(pck);
        }

        public long SendUpdateUserDataRequest(long gameId, byte[] userData, int localPlayerId, bool expectMoreData, bool broadcast)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.UpdateUserDataRequestFieldNumber);
            UpdateUserDataRequest request = new UpdateUserDataRequest();
            request.GameId = gameId;
            // The user data is copied into the request, and each call sends one chunk, with
            // expectMoreData telling the server whether more follows.
            request.UserData = ByteString.CopyFrom(userData);
            request.PlayerId = localPlayerId;
            request.ExpectMoreData = expectMoreData;
            request.Broadcast = broadcast;
            pck.Payload.UpdateUserDataRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }

        public long SendWhatsNewPussycatRequest(long? gameId = null, bool summaryDataOnly = false)
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.WhatsNewPussycatRequestFieldNumber);
            WhatsNewPussycatRequest request = new WhatsNewPussycatRequest();
            if (gameId.HasValue)
            {
                // Without a gameId the request goes out with the field at its default.
                // summaryDataOnly is always set.
                request.GameId = gameId.Value;
            }

            request.SummaryDataOnly = summaryDataOnly;
            pck.Payload.WhatsNewPussycatRequest = request;
            return EnqueuePacketToBeSentToServer(pck);
        }
        
        public long SendPingRequest()
        {
            if (CoreApplication.IsQuitting)
            {
                return -1;
            }

            Packet pck = GeneratePacketWithRequestNumber(Message.PingRequestFieldNumber);
            com.zenmerix.mm.PingRequest request = new com.zenmerix.mm.PingRequest();
            // The timestamp is taken when the packet is built and queued, not when its bytes are
            // written, so time spent waiting in the queue is inside it.
            request.Timestamp = ScalableServerHelper.Timestamp;
            pck.Payload.PingRequest = request;
            
            return EnqueuePacketToBeSentToServer(pck);
        }

        private long EnqueuePacketToBeSentToServer(Packet packet, Action sentCallback = null)
        {
            // A null packet is logged as an error and -1 is returned before any id is used up.
            if (!GalterixTester.Test(packet != null, GalterixLogger.Severity.Error, _kModuleName, "Trying to send a null packet"))
            {
                return -1;
            }

            // Ids increase in the order packets are queued. For example, the third packet queued
            // on this object gets id 3 even if earlier ones were dropped.
            long packetId = ++_sentPacketsCount;
            packet.Id = packetId;

            _pendingPacketsToBeSentToServer.Enqueue(new KeyValuePair<Packet, Action>(packet, sentCallback));

            // WillSendRequest fires for every queued packet, even one that is later dropped
            // because the link is down.
            EventManager.Instance.QueueEvent(WillSendRequest, packet.Payload, packetId);

            // Sending is started only when the queue holds this packet alone; otherwise
            // SendCallback drains the queue. If packet 1 is being written and packet 2 arrives,
            // the count is 1 again, and the call returns at the in-flight check.
            if (_pendingPacketsToBeSentToServer.Count <= 1)
            {
                SendNextPacketToServer();
            }

            return packetId;
        }

        private void SendNextPacketToServer()
        {
            // The lock makes checking the in-flight packet and starting its write one step for
            // callers on different threads, such as an enqueue and a completing write.
            lock (this)
            {
                // A write is already outstanding. SendCallback starts the next one when that write
                // completes.
                if (_packetBeingSent != null)
                {
                    return;
                }

                try
                {
                    KeyValuePair<Packet, Action> packetObject;
                    if (_pendingPacketsToBeSentToServer.TryDequeue(out packetObject))
                    {
                        Packet packet = packetObject.Key;
                        Action sentCallback = packetObject.Value;
                        GalterixLogger.Severity severity = GalterixLogger.Severity.Info;
                        // Pings are logged at Debug so that their regular traffic does not fill
                        // the Info log.
                        if (packet.Payload.RequestNumber == Message.PingRequestFieldNumber)
                        {
                            severity = GalterixLogger.Severity.Debug;
                        }
                        LogMessage(severity, false, packet.Payload);
            
                        // Without a connection the packet has already been dequeued. It is dropped
                        // and its sent callback never runs, while later packets stay queued until
                        // another enqueue or completed write calls this method again.
                        if (!GalterixTester.Test(ConnectionState >= ConnectionState.Connected, GalterixLogger.Severity.Error, _kModuleName, $"::SendNextPacketToServer ({packet.Id})- Not Connected"))
                        {
                            return;
                        }

                        _packetBeingSent = packet;
                        // StartSendingRequest comes between WillSendRequest at enqueue and
                        // DidSendRequest after the write.
                        EventManager.Instance.QueueEvent(StartSendingRequest, _packetBeingSent.Payload, _packetBeingSent.Id);

                        // The state keeps the stream and callback for this write, so SendCallback
                        // ends the write on the stream it began on even if the field changes
                        // meanwhile.
                        StateObject state = new StateObject();
                        state.CallbackSent = sentCallback;
                        state.WorkStream = _sslStream;
                
                        byte[] bytes;
                        using (MemoryStream streamPacket = new MemoryStream())
                        {
                            packet.WriteTo(streamPacket);
                            bytes = streamPacket.ToArray();
                        }
                        // The frame is a 4-byte length followed by the body, and the length does
                        // not count its own 4 bytes. BitConverter uses host byte order and the
                        // reverse flips it. For a 300-byte body on a little-endian host, 2C 01 00
                        // 00 becomes 00 00 01 2C.
                        byte[] size = BitConverter.GetBytes(bytes.Length);
                        Array.Reverse(size);

                        byte[] packetToSend = new byte[bytes.Length + 4];
                        Array.Copy(size, 0, packetToSend, 0, 4);
                        Array.Copy(bytes, 0, packetToSend, 4, bytes.Length);

                        state.WorkStream.BeginWrite(packetToSend, 0, packetToSend.Length, SendCallback, state);
                    }
                }
                catch (Exception ex)
                {
                    GalterixLogger.LogException(ex, _kModuleName);
                    EventManager.Instance.QueueEvent(DidDetectError, ex);
                    HandleDisconnectedFromServer();
                }
            }
        }

        private void SendCallback(IAsyncResult asyncResult)
        {
            // After a close the completion is ignored: EndWrite is not called and no next packet
            // is started.
            if (ConnectionState < ConnectionState.Connected)
            {
                return;
            }
            
            try
            {
                StateObject state = (StateObject)asyncResult.AsyncState;
                state.WorkStream.EndWrite(asyncResult);
                
                // DidSendRequest is queued only after EndWrite succeeds. The in-flight slot is
                // then freed before the callback runs, so a callback that closes the connection
                // finds no pending write.
                EventManager.Instance.QueueEvent(DidSendRequest, _packetBeingSent.Payload, _packetBeingSent.Id);
                _packetBeingSent = null;
                state.CallbackSent?.Invoke();

                // The sent callback, such as the one from Disconnect, may have closed the link, so
                // no read should start on it.
                if (ConnectionState < ConnectionState.Connected)
                {
                    return;
                }
                
                // The read loop is started once per connection and keeps itself going through
                // ReceiveCallback. Until the first write completes, nothing reads from the server.
                if (!_readyToReceive)
                {
                    Receive();
                    _readyToReceive = true;
                }
            }
            catch (IOException ex)
            {
                GalterixLogger.LogException(ex, _kModuleName);
                EventManager.Instance.QueueEvent(DidDetectError, ex);
                // A write I/O error means the connection is gone, so it is closed and maybe
                // reconnected.
                HandleDisconnectedFromServer();
            }
            catch (Exception ex)
            {
                GalterixLogger.LogException(ex, _kModuleName);
                // Other errors are logged without touching the connection.
                EventManager.Instance.QueueEvent(DidDetectError, ex);
            }

            // Both the success path and the caught errors move on to the next queued packet. Only
            // the early returns above skip this call.
            SendNextPacketToServer();
        }

        private Packet GeneratePacketWithRequestNumber(int requestNumber)
        {
            // The packet id stays unset here. EnqueuePacketToBeSentToServer assigns it.
            Packet pck = new Packet();
            pck.Payload = new Message();
            pck.Payload.RequestNumber = requestNumber;

            return pck;
        }

        #endregion

        #region Receive messages

        private void Receive()
        {
            if (ConnectionState < ConnectionState.Connected)
            {
                return;
            }
            
            try
            {
                // Each read uses a new 256-byte buffer. Frames longer than that build up in
                // _receivedBufferPacket over several reads.
                StateObject state = new StateObject();
                state.WorkStream = _sslStream;

                // ReceiveCallback handles the bytes and issues the next read, so at most one read
                // is outstanding.
                state.WorkStream.BeginRead(state.Buffer, 0, StateObject.BufferSize, ReceiveCallback, state);
            }
            catch (IOException ex)
            {
                GalterixLogger.LogException(ex, _kModuleName);
                EventManager.Instance.QueueEvent(DidDetectError, ex);
                HandleDisconnectedFromServer();
            }
            catch (Exception ex)
            {
                GalterixLogger.LogException(ex, _kModuleName);
                EventManager.Instance.QueueEvent(DidDetectError, ex);
            }
        }

        private void ReceiveCallback(IAsyncResult asyncResult)
        {
            if (ConnectionState < ConnectionState.Connected)
            {
                return;
            }
            
            try
            {
                StateObject state = (StateObject)asyncResult.AsyncState;

                int bytesRead = state.WorkStream.EndRead(asyncResult);
                // A read of zero bytes means the server closed the stream, so the link is torn
                // down and maybe reconnected.
                if (bytesRead <= 0)
                {
                    GalterixLogger.Warning(_kModuleName, "End of stream");
                    HandleDisconnectedFromServer();
                    return;
                }

                // Only the bytes actually read are appended. Past bytesRead the buffer holds
                // nothing meaningful.
                for (int i = 0; i < bytesRead; i++)
                {
                    _receivedBufferPacket.Bytes.Add(state.Buffer[i]);
                }

                do
                {
                    // Works out the size and the missing byte count of the frame at the front of
                    // the buffer.
                    ComputeStateReceive(_receivedBufferPacket);

                    // Drains every complete frame. For example, after a read leaves 256 bytes
                    // whose first frame has a 100-byte body, 104 bytes form that frame and 152
                    // remain. The next frame is cut in the same loop if those 152 bytes also
                    // complete it.
                    while (_receivedBufferPacket.BytesToRead == 0)
                    {
                        // A read-only stream over a copy of the buffer, covering the body after
                        // the 4-byte prefix. Because it is a copy, removing the consumed bytes on
                        // the next line does not affect it.
                        _receivedBufferPacket.StreamPacket = new MemoryStream(_receivedBufferPacket.Bytes.ToArray(), 4, _receivedBufferPacket.PacketSize.Value, false, true);
                        _receivedBufferPacket.Bytes.RemoveRange(0, _receivedBufferPacket.PacketSize.Value + 4);

                        // Recomputed before parsing so the loop condition describes the next
                        // frame. If what remains is shorter than a size prefix, ReadPayloadSize
                        // decides the result.
                        ComputeStateReceive(_receivedBufferPacket);

                        // Frames are parsed and dispatched in arrival order. A parse failure goes
                        // to the general catch below, which logs the buffers and does not issue
                        // another read.
                        Packet packet = Packet.Parser.ParseFrom(_receivedBufferPacket.StreamPacket);
                        DispatchMessage(packet.Payload, packet.Id);
                    }

                    // The link may have been closed on another thread during dispatch, and then no
                    // further read is issued.
                    if (ConnectionState < ConnectionState.Connected)
                    {
                        return;
                    }

                    // Issues the next read after all complete frames are handled. An incomplete
                    // frame stays buffered for that read.
                    Receive();
                }
                while (false);
            
            }
            catch (IOException ex)
            {
                GalterixLogger.LogException(ex, _kModuleName);
                EventManager.Instance.QueueEvent(DidDetectError, ex);
                // A read I/O error means the connection is gone, so it is torn down and maybe
                // reconnected.
                HandleDisconnectedFromServer();
            }
            catch (Exception ex)
            {
                GalterixLogger.LogException(ex, _kModuleName);
                EventManager.Instance.QueueEvent(DidDetectError, ex);
                // Dumps the buffered bytes and the last cut frame in hex to help diagnose the
                // framing or parse error.
                LogAllBytes();
                LogPacket();
            }
        }

        private void ComputeStateReceive(BufferPacket bufferPacket)
        {
            // Locking the buffer object keeps the size and missing-count computation from
            // interleaving with itself on another thread.
            lock (bufferPacket)
            {
                bufferPacket.PacketSize = ScalableServerHelper.ReadPayloadSize(bufferPacket.Bytes.ToArray());
                // For a 100-byte body with 60 bytes held, 104 - 60 leaves 44 to read. With 150
                // held the result is -46, clamped to 0: the frame is complete and the extra 46
                // bytes start the next one. A null size makes both values null, and the drain loop
                // does not run.
                bufferPacket.BytesToRead = bufferPacket.PacketSize + 4; // adding size of field packet size

                if (bufferPacket.BytesToRead > 0)
                {
                    bufferPacket.BytesToRead -= bufferPacket.Bytes.Count;
                    if (bufferPacket.BytesToRead < 0)
                    {
                        bufferPacket.BytesToRead = 0;
                    }
                }
            }
        }

        private void DispatchMessage(Message receivedMessage, long packetId)
        {
            GalterixLogger.Severity severity = GalterixLogger.Severity.Info;
            // The first switch only picks the log severity: connection and error messages log as
            // Error, pings as Debug, and everything else as Info.
            switch (receivedMessage.RequestNumber)
            {
                case Message.AsyncConnectionErrorRequestFieldNumber:
                case Message.ErrorRequestFieldNumber:
                    severity = GalterixLogger.Severity.Error;
                    break;
                case Message.PingRequestFieldNumber:
                    severity = GalterixLogger.Severity.Debug;
                    break;
            }
            LogMessage(severity, true, receivedMessage);
            
            // The second switch routes by request number to the typed event with the matching
            // payload. Each event is queued through EventManager together with the id from the
            // incoming packet.
            switch (receivedMessage.RequestNumber)
            {
                case Message.ActionCommitedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(ActionCommitedRequestReceived, receivedMessage.ActionCommitedRequest, packetId);
                    break;
                case Message.ActionRequiredRequestFieldNumber:
                    EventManager.Instance.QueueEvent(ActionRequiredRequestReceived, receivedMessage.ActionRequiredRequest, packetId);
                    break;
                case Message.AsyncBuddyAddedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(AsyncBuddyAddedRequestReceived, receivedMessage.AsyncBuddyAddedRequest, packetId);
                    break;
                case Message.AsyncBuddyListContentRequestFieldNumber:
                    EventManager.Instance.QueueEvent(AsyncBuddyListContentRequestReceived, receivedMessage.AsyncBuddyListContentRequest, packetId);
                    break;
                case Message.AsyncBuddyPresencePartialUpdateRequestFieldNumber:
                    EventManager.Instance.QueueEvent(AsyncBuddyPresencePartialUpdateRequestReceived, receivedMessage.AsyncBuddyPresencePartialUpdateRequest, packetId);
                    break;
                case Message.AsyncBuddyRemovedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(AsyncBuddyRemovedRequestReceived, receivedMessage.AsyncBuddyRemovedRequest, packetId);
                    break;
                case Message.AsyncConnectedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(AsyncConnectedRequestReceived, receivedMessage.AsyncConnectedRequest, packetId);
                    break;
                case Message.AsyncConnectionErrorRequestFieldNumber:
                    EventManager.Instance.QueueEvent(AsyncConnectionErrorRequestReceived, receivedMessage.AsyncConnectionErrorRequest, packetId);
                    break;
                case Message.AsyncDeviceUnlinkedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(AsyncDeviceUnlinkedRequestReceived, receivedMessage.AsyncDeviceUnlinkedRequest, packetId);
                    break;
                case Message.AsyncIgnoreAddedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(AsyncIgnoreAddedRequestReceived, receivedMessage.AsyncIgnoreAddedRequest, packetId);
                    break;
                case Message.AsyncIgnoreListContentRequestFieldNumber:
                    EventManager.Instance.QueueEvent(AsyncIgnoreListContentRequestReceived, receivedMessage.AsyncIgnoreListContentRequest, packetId);
                    break;
                case Message.AsyncIgnoreRemovedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(AsyncIgnoreRemovedRequestReceived, receivedMessage.AsyncIgnoreRemovedRequest, packetId);
                    break;
                case Message.ClientChatBlockedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(ClientChatBlockedRequestReceived, receivedMessage.ClientChatBlockedRequest, packetId);
                    break;
                case Message.ClientChatHistoryRequestFieldNumber:
                    EventManager.Instance.QueueEvent(ClientChatHistoryRequestReceived, receivedMessage.ClientChatHistoryRequest, packetId);
                    break;
                case Message.ClientChatRequestFieldNumber:
                     EventManager.Instance.QueueEvent(ClientChatRequestReceived, receivedMessage.ClientChatRequest, packetId);
                    break;
                case Message.ClientDataRequestFieldNumber:
                    EventManager.Instance.QueueEvent(ClientDataRequestReceived, receivedMessage.ClientDataRequest, packetId);
                    break;
                case Message.ClocksStatusRequestFieldNumber:
                    EventManager.Instance.QueueEvent(ClocksStatusRequestReceived, receivedMessage.ClocksStatusRequest, packetId);
                    break;
                case Message.ErrorRequestFieldNumber:
                    // Error handling runs before the ErrorRequestReceived event is queued, so a
                    // logout for a duplicate session is queued ahead of that event.
                    HandleErrorRequest(receivedMessage.ErrorRequest);
                    EventManager.Instance.QueueEvent(ErrorRequestReceived, receivedMessage.ErrorRequest, packetId);
                    break;
                case Message.GameAbortedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(GameAbortedRequestReceived, receivedMessage.GameAbortedRequest, packetId);
                    break;
                case Message.GameCreatedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(GameCreatedRequestReceived, receivedMessage.GameCreatedRequest, packetId);
                    break;
                case Message.GameForfeitedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(GameForfeitedRequestReceived, receivedMessage.GameForfeitedRequest, packetId);
                    break;
                case Message.GameObservedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(GameObservedRequestReceived, receivedMessage.GameObservedRequest, packetId);
                    break;
                case Message.GameOutcomeRequestFieldNumber:
                    EventManager.Instance.QueueEvent(GameOutcomeRequestReceived, receivedMessage.GameOutcomeRequest, packetId);
                    break;
                case Message.GameStateUpdatedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(GameStateUpdatedRequestReceived, receivedMessage.GameStateUpdatedRequest, packetId);
                    break;
                case Message.GameStatusReportRequestFieldNumber:
                    EventManager.Instance.QueueEvent(GameStatusReportRequestReceived, receivedMessage.GameStatusReportRequest, packetId);
                    break;
                case Message.UserDataUpdatedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(UserDataUpdatedRequestReceived, receivedMessage.UserDataUpdatedRequest, packetId);
                    break;
                case Message.GameUserDataUpdatedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(GameUserDataUpdatedRequestReceived, receivedMessage.GameUserDataUpdatedRequest, packetId);
                    break;
                case Message.InvitationAnsweredRequestFieldNumber:
                    EventManager.Instance.QueueEvent(InvitationAnsweredRequestReceived, receivedMessage.InvitationAnsweredRequest, packetId);
                    break;
                case Message.LobbyEnteredRequestFieldNumber:
                    EventManager.Instance.QueueEvent(LobbyEnteredRequestReceived, receivedMessage.LobbyEnteredRequest, packetId);
                    break;
                case Message.LobbyExitedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(LobbyExitedRequestReceived, receivedMessage.LobbyExitedRequest, packetId);
                    break;
                case Message.LobbyGameCreatedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(LobbyGameCreatedRequestReceived, receivedMessage.LobbyGameCreatedRequest, packetId);
                    break;
                case Message.LobbyGameListRequestFieldNumber:
                    EventManager.Instance.QueueEvent(LobbyGameListRequestReceived, receivedMessage.LobbyGameListRequest, packetId);
                    break;
                case Message.LobbyJoinDeniedRequestFieldNumber:
                     EventManager.Instance.QueueEvent(LobbyJoinDeniedRequestReceived, receivedMessage.LobbyJoinDeniedRequest, packetId);
                    break;
                case Message.LobbyNewPlayerRequestFieldNumber:
                    EventManager.Instance.QueueEvent(LobbyNewPlayerRequestReceived, receivedMessage.LobbyNewPlayerRequest, packetId);
                    break;
                case Message.LobbyPlayerInfoRequestFieldNumber:
                    EventManager.Instance.QueueEvent(LobbyPlayerInfoRequestReceived, receivedMessage.LobbyPlayerInfoRequest, packetId);
                    break;
                case Message.LobbyPlayerLeftGameRequestFieldNumber:
                    EventManager.Instance.QueueEvent(LobbyPlayerLeftGameRequestReceived, receivedMessage.LobbyPlayerLeftGameRequest, packetId);
                    break;
                case Message.LobbyPlayerListRequestFieldNumber:
                    EventManager.Instance.QueueEvent(LobbyPlayerListRequestReceived, receivedMessage.LobbyPlayerListRequest, packetId);
                    break;
                case Message.LobbyStartGameDeniedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(LobbyStartGameDeniedRequestReceived, receivedMessage.LobbyStartGameDeniedRequest, packetId);
                    break;
                case Message.ObservableGameListRequestFieldNumber:
                    EventManager.Instance.QueueEvent(ObservableGameListRequestReceived, receivedMessage.ObservableGameListRequest, packetId);
                    break;
                case Message.PlayerPresenceUpdateRequestFieldNumber:
                    EventManager.Instance.QueueEvent(PlayerPresenceUpdateRequestReceived, receivedMessage.PlayerPresenceUpdateRequest, packetId);
                    break;
                case Message.PlayerReplacedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(PlayerReplacedRequestReceived, receivedMessage.PlayerReplacedRequest, packetId);
                    break;
                case Message.PlayerTimeoutRequestFieldNumber:
                    EventManager.Instance.QueueEvent(PlayerTimeoutRequestReceived, receivedMessage.PlayerTimeoutRequest, packetId);
                    break;
                case Message.ServerStatisticsRequestFieldNumber:
                    EventManager.Instance.QueueEvent(ServerStatisticsRequestReceived, receivedMessage.ServerStatisticsRequest, packetId);
                    break;
                case Message.SubscribedToObservableGameListRequestFieldNumber:
                    EventManager.Instance.QueueEvent(SubscribedToObservableGameListRequestReceived, receivedMessage.SubscribedToObservableGameListRequest, packetId);
                    break;
                case Message.UserUpdateDataRequiredRequestFieldNumber:
                    EventManager.Instance.QueueEvent(UserDataUpdateRequiredRequestReceived, receivedMessage.UserUpdateDataRequiredRequest, packetId);
                    break;
                case Message.PlayerIdleProgressRequestFieldNumber:
                    EventManager.Instance.QueueEvent(PlayerIdleProgressRequestReceived, receivedMessage.PlayerIdleProgressRequest, packetId);
                    break;
                case Message.ClockPausedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(ClockPausedRequestReceived, receivedMessage.ClockPausedRequest, packetId);
                    break;
                case Message.ClockResumedRequestFieldNumber:
                    EventManager.Instance.QueueEvent(ClockResumedRequestReceived, receivedMessage.ClockResumedRequest, packetId);
                    break;
                case Message.PingRequestFieldNumber:
                    EventManager.Instance.QueueEvent(PingRequestReceived, receivedMessage.PingRequest, packetId);
                    break;
                default:
                    // Unknown request numbers are only reported as a warning. They still reach
                    // DidReceiveRequest below.
                    GalterixTester.ReportWarning(_kModuleName, $"Unknown Message Received (request_number:{receivedMessage.RequestNumber})");
                    break;
            }

            // The generic event is queued for every message, after its typed event.
            EventManager.Instance.QueueEvent(DidReceiveRequest, receivedMessage, packetId);
        }

        private void HandleErrorRequest(ErrorRequest errorRequest)
        {
            // Only a duplicate-session error is acted on here: a logout is queued through
            // EventManager instead of being run on the socket thread. Other codes are left to
            // subscribers.
            if (errorRequest.Code == ErrorCode.DuplicateSession)
            {
                EventManager.Instance.QueueEvent(()=>
                {
                    CoreApplication.Instance.OAuthGate.LogOut();
                });
            }
        }
        #endregion

        #region Log & Debug method
        
        private void LogPacket()
        {
            GalterixLogger.Debug(_kModuleName,"Log packet - Start");
            // A frame is dumped only when the last size computation showed a complete frame.
            // Otherwise only "Packet not completed" is logged.
            if (_receivedBufferPacket.BytesToRead == 0)
            {
                GalterixLogger.Debug(_kModuleName, () => "Packet received - size: " + _receivedBufferPacket.PacketSize + "\n");

                if (_receivedBufferPacket.StreamPacket != null)
                {
                    StringBuilder strBuilder = new StringBuilder();
                    for (int i = 0; i < _receivedBufferPacket.StreamPacket.Length; i++)
                    {
                        int b = _receivedBufferPacket.StreamPacket.ReadByte();
                        strBuilder.Append(b.ToString("X2") + " ");
                    }

                    // Reading the bytes moves the stream's position, so it is put back at the
                    // start afterwards.
                    _receivedBufferPacket.StreamPacket.Seek(0, SeekOrigin.Begin);

                    GalterixLogger.Debug(_kModuleName, () => $"{strBuilder}");
                }
            }
            else
            {
                GalterixLogger.Debug(_kModuleName,"Packet not completed");
            }

            GalterixLogger.Debug(_kModuleName, "Log packet - End");
        }

        private void LogAllBytes()
        {
            GalterixLogger.Debug(_kModuleName, "Log all bytes - Start");

            Hashtable tags = new Hashtable {{"size", _receivedBufferPacket.Bytes.Count}};
            if (_receivedBufferPacket.BytesToRead.HasValue)
            {
                // The remaining count is logged only once a size computation has given it a value.
                tags.Add("remaining_bytes", _receivedBufferPacket.BytesToRead.ToString());
            }
            GalterixLogger.Debug(_kModuleName,"Bytes received", tags);

            if(_receivedBufferPacket.Bytes.Count > 0)
            {
                StringBuilder strBuilder = new StringBuilder();
                for (int i = 0; i < _receivedBufferPacket.Bytes.Count; i++)
                {
                    // Each byte is written as two uppercase hex digits and a space, so 0x2C
                    // becomes "2C ".
                    strBuilder.Append(_receivedBufferPacket.Bytes[i].ToString("X2") + " ");
                }

                GalterixLogger.Debug(_kModuleName, () => $"{strBuilder}");

            }

            GalterixLogger.Debug(_kModuleName, "Log all bytes - End");
        }

        #endregion
        
        #region Static methods

        /// <summary>
        /// Returns the type name after the last dot, or "null". For example,
        /// com.zenmerix.mm.PingRequest becomes PingRequest.
        /// </summary>
        private static string GetRequestType(object request)
        {
            string requestType = request != null ? request.GetType().ToString() : "null";
            int lastIndexDot = requestType.LastIndexOf(".");
            if (lastIndexDot != -1)
            {
                // For nested types, Type.ToString joins outer and inner names with '+', so a name
                // such as Outer+Inner is kept as a whole after the last dot.
                requestType = requestType.Substring(lastIndexDot+1, requestType.Length - lastIndexDot-1);
            }
            return requestType;       
        }

        private static void LogMessage(GalterixLogger.Severity severity, bool isReceived, Message message, HashSet<string> excludedFields = null)
        {
            // The helper picks the inner request that matches the message's request number, and
            // its type name is what gets logged.
            IMessage encapsulatedRequest = ScalableServerHelper.GetRequestByMessage(message);
            int asyncRequestNumber = message.RequestNumber;

            if (excludedFields == null)
            {
                excludedFields = new HashSet<string>();
            }
            // The exclusion set always names password and partner-token fields, and it adds data
            // outside debug builds.
            excludedFields.Add("pass");
            excludedFields.Add("password");
            excludedFields.Add("partner_token");
            if(!GalterixLogger.IsDebugBuild)
            {
                excludedFields.Add("data");
            }
            string requestType = GetRequestType(encapsulatedRequest);
            // Both arrows are four characters wide, so sent and received lines line up, for
            // example "->  #<RequestNumber> PingRequest".
            string strDirection = isReceived ? "  <-" : "->  ";
            GalterixLogger.Log(severity, _kModuleName, $"{strDirection} #{asyncRequestNumber} {requestType}\n");
        }

        #endregion

        #region Events

        /// <summary>
        /// These three are raised only from the ConnectionState setter, through EventManager, when
        /// the state actually changes.
        /// </summary>
        public event Action ConnectedToServer;
        public event Action DisconnectedFromServer;
        public event Action FailedToConnectToServer;

        /// <summary>
        /// For one packet the send events come in order: WillSendRequest when it is queued,
        /// StartSendingRequest when its write begins, and DidSendRequest once the write has
        /// finished. The long is the packet id.
        /// </summary>
        public event Action<Message, long> WillSendRequest;
        public event Action<Message, long> StartSendingRequest;
        public event Action<Message, long> DidSendRequest;
        /// <summary>
        /// Raised after every received message, known or not, with the id taken from the incoming
        /// packet.
        /// </summary>
        public event Action<Message, long> DidReceiveRequest;

        /// <summary>
        /// Raised through EventManager for the exceptions caught in connect, send, receive and
        /// socket shutdown.
        /// </summary>
        public event Action<Exception> DidDetectError;


        #region Process App --> Scalable Server Events

        /// <summary>
        /// Notify that a new game is created.
        /// To be sent when a friend or an observable game becomes available.
        /// </summary>
        public event Action<GameCreatedRequest, long> GameCreatedRequestReceived;
        /// <summary>
        /// A game being played in a synchronous way asks for the next move to be made by a
        /// player and provides all the information required to update the client UI.
        /// </summary>
        public event Action<ActionRequiredRequest, long> ActionRequiredRequestReceived;

        #endregion


        #region Scalable Server --> Process App Events

        /// <summary>
        /// Like every typed event below, handlers get the request body and the id from the incoming
        /// packet, queued through EventManager.
        /// </summary>
        public event Action<ActionCommitedRequest, long> ActionCommitedRequestReceived;
        /// <summary>
        /// Notify that the user hasn't yet downloaded the data update required in order to play.
        /// </summary>
        public event Action<UserDataUpdateRequiredRequest, long> UserDataUpdateRequiredRequestReceived;
        public event Action<UserDataUpdatedRequest, long> UserDataUpdatedRequestReceived;
        /// <summary>
        /// Inform a player that she is waiting too long on her action and will punished for any further delay.
        /// </summary>
        public event Action<PlayerIdleProgressRequest, long> PlayerIdleProgressRequestReceived;
        /// <summary>
        /// Notify that the client is now successfully authenticated.
        /// </summary>
        public event Action<AsyncConnectedRequest, long> AsyncConnectedRequestReceived;
        public event Action<AsyncConnectionErrorRequest, long> AsyncConnectionErrorRequestReceived;
        public event Action<AsyncDeviceUnlinkedRequest, long> AsyncDeviceUnlinkedRequestReceived;
        /// <summary>
        /// Notify that an error occurred.
        /// Various errors are possible, such as not being able to authenticate the customer, not being authorized to access
        /// a specific game, lack of game moves, illegal game moves, internal error in the service, missing data, … .
        /// For the full list of error codes, please refer to ErrorCode.proto.
        /// </summary>
        public event Action<ErrorRequest, long> ErrorRequestReceived;
        /// <summary>
        /// Notify other players of a game state change and provide the next player.
        /// </summary>
        public event Action<ClientDataRequest, long> ClientDataRequestReceived;
        /// <summary>
        /// Notify players that a user data has been updated.
        /// </summary>
        public event Action<GameUserDataUpdatedRequest, long> GameUserDataUpdatedRequestReceived;
        public event Action<GameStatusReportRequest, long> GameStatusReportRequestReceived;
        /// <summary>
        /// Notify a game player of a change in the online status of the game partner(s) found in the compatible game modes list.
        /// </summary>
        public event Action<PlayerPresenceUpdateRequest, long> PlayerPresenceUpdateRequestReceived;
        /// <summary>
        /// Transmit a chat status as posted by another client.
        /// </summary>
        public event Action<ClientChatRequest, long> ClientChatRequestReceived;
        /// <summary>
        /// Transmit a chat history range.
        /// </summary>
        public event Action<ClientChatHistoryRequest, long> ClientChatHistoryRequestReceived;
        /// <summary>
        /// Reports blocked chat for the requesting user.
        /// </summary>
        public event Action<ClientChatBlockedRequest, long> ClientChatBlockedRequestReceived;
        /// <summary>
        /// Transmit report of global time spent by players on the server.
        /// </summary>
        public event Action<ServerStatisticsRequest, long> ServerStatisticsRequestReceived;
        /// <summary>
        /// Answer a SubscribeToObservableGameListRequest message. Subscription is successfully validated.
        /// </summary>
        public event Action<SubscribedToObservableGameListRequest, long> SubscribedToObservableGameListRequestReceived;
        /// <summary>
        /// Answer a AsyncBuddyListRequest message. Content of buddy list.
        /// </summary>
        public event Action<AsyncBuddyListContentRequest, long> AsyncBuddyListContentRequestReceived;
        /// <summary>
        /// Notify that a new buddy has been added to the buddy list.
        /// This message is sent as a response to a AsyncBuddyManagementRequest if and only if it is successful.
        /// </summary>
        public event Action<AsyncBuddyAddedRequest, long> AsyncBuddyAddedRequestReceived;
        /// <summary>
        /// Notify that a buddy has been removed from the buddy list.
        /// This message is sent as a response to a AsyncBuddyManagementRequest if and only if it is successful.
        /// </summary>
        public event Action<AsyncBuddyRemovedRequest, long> AsyncBuddyRemovedRequestReceived;
        /// <summary>
        /// Notify that presence information for a bunch of buddies has been updated.
        /// </summary>
        public event Action<AsyncBuddyPresencePartialUpdateRequest, long> AsyncBuddyPresencePartialUpdateRequestReceived;
        /// <summary>
        /// Notifies that a game has ended.
        /// </summary>
        public event Action<GameOutcomeRequest, long> GameOutcomeRequestReceived;
        /// <summary>
        /// Answers an AsyncIgnoreListRequest message.
        /// </summary>
        public event Action<AsyncIgnoreListContentRequest, long> AsyncIgnoreListContentRequestReceived;
        /// <summary>
        /// Answers an AsyncIgnoreManagementRequest message.
        /// </summary>
        public event Action<AsyncIgnoreAddedRequest, long> AsyncIgnoreAddedRequestReceived;
        public event Action<AsyncIgnoreRemovedRequest, long> AsyncIgnoreRemovedRequestReceived;

        #endregion

        #region Lobby

        public event Action<LobbyEnteredRequest, long> LobbyEnteredRequestReceived;
        public event Action<LobbyExitedRequest, long> LobbyExitedRequestReceived;

        public event Action<LobbyGameCreatedRequest, long> LobbyGameCreatedRequestReceived;
        public event Action<LobbyGameListRequest, long> LobbyGameListRequestReceived;

        public event Action<LobbyJoinDeniedRequest, long> LobbyJoinDeniedRequestReceived;
        public event Action<LobbyNewPlayerRequest, long> LobbyNewPlayerRequestReceived;
        public event Action<PlayerInfoRequest, long> PlayerInfoRequestReceived;
        public event Action<LobbyPlayerInfoRequest, long> LobbyPlayerInfoRequestReceived;
        public event Action<LobbyPlayerLeftGameRequest, long> LobbyPlayerLeftGameRequestReceived;

        public event Action<LobbyPlayerListRequest, long> LobbyPlayerListRequestReceived;

        public event Action<LobbyStartGameDeniedRequest, long> LobbyStartGameDeniedRequestReceived;
        #endregion


        #region Social connection

        public event Action<InvitationAnsweredRequest, long> InvitationAnsweredRequestReceived;

        #endregion

        #region Observer

        public event Action<ObservableGameListRequest, long> ObservableGameListRequestReceived;

        #endregion
        public event Action<GameObservedRequest, long> GameObservedRequestReceived;
        public event Action<GameAbortedRequest, long> GameAbortedRequestReceived;
        public event Action<GameForfeitedRequest, long> GameForfeitedRequestReceived;
        public event Action<GameStateUpdatedRequest, long> GameStateUpdatedRequestReceived;

        #region Scalable pause

        public event Action<PlayerTimeoutRequest, long> PlayerTimeoutRequestReceived;
        public event Action<PlayerReplacedRequest, long> PlayerReplacedRequestReceived;

        #endregion

        #region Scalable clocks

        public event Action<ClocksStatusRequest, long> ClocksStatusRequestReceived;
        public event Action<ClockPausedRequest, long> ClockPausedRequestReceived;
        public event Action<ClockResumedRequest, long> ClockResumedRequestReceived;

        #endregion

        #region Ping
        /// <summary>
        /// Raised for incoming ping messages. The payload is the same type whose Timestamp field
        /// SendPingRequest fills.
        /// </summary>
        public event Action<com.zenmerix.mm.PingRequest, long> PingRequestReceived;
        #endregion
        #endregion
        
        #region Properties

        public ConnectionState ConnectionState
        {
            get => _connectionState;
            private set
            {
                // Setting the current value again does nothing: nothing is logged and no event is
                // raised.
                if (value == _connectionState)
                {
                    return;
                }

                Action eventAction = null;

                // The event is chosen from the new value first and from leaving Connected second.
                // Connected to NotConnected raises DisconnectedFromServer, Connecting to
                // NotConnected raises nothing, and any change to FailedToConnect raises
                // FailedToConnectToServer.
                if (value == ConnectionState.Connected)
                {
                    eventAction = ConnectedToServer;
                }
                else if (value == ConnectionState.FailedToConnect)
                {
                    eventAction = FailedToConnectToServer;
                }
                else if (_connectionState == ConnectionState.Connected)
                {
                    eventAction = DisconnectedFromServer;
                }
                // The field changes before the event is queued, so handlers see the new state. The
                // delegate is read before queuing, so handlers added afterwards are not called for
                // this change.
                _connectionState = value;
                GalterixLogger.Info(_kModuleName,$"ConnectionState: {_connectionState}");

                EventManager.Instance.QueueEvent(eventAction);
            }
        }

        /// <summary>
        /// Set once in the constructor and read for the host, port, pins and reconnect delay.
        /// </summary>
        public NetworkParameters NetworkParameters { get; }

        public string RemoteIP
        {
            get
            {
                // Null when no socket exists, for example before the first Connect or after
                // CloseConnection.
                if (_socket == null)
                {
                    return null;
                }

                if (_socket.RemoteEndPoint is IPEndPoint address)
                {
                    // Formatted as address, a colon and the port, taken from the socket's remote
                    // endpoint.
                    return $"{address.Address}:{address.Port}";
                }

                return null;
            }
        }

        #endregion
    }
}
