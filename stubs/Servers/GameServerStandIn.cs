// Stand-in for the game's scalable server: TLS with a self-signed certificate made at start,
// length-framed protobuf packets, and plain in-memory state computed from what clients send.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using com.zenmerix;
using com.zenmerix.async;
using com.zenmerix.mm;
using Google.Protobuf;

namespace TorsaNix.Stubs.Servers
{
    public partial class GameServerStandIn : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly X509Certificate2 _certificate;
        private readonly Func<string, UserAccount> _userForToken;
        private readonly List<Client> _clients = new List<Client>();
        private long _sessionCount;

        /// <summary>
        /// The game server stand-in on the first address that hostName resolves to, on a free
        /// port. userForToken names the user whose sign-in token a client presents, or null.
        /// </summary>
        public GameServerStandIn(Func<string, UserAccount> userForToken, string hostName = "127.0.0.1")
        {
            _userForToken = userForToken;
            using (RSA key = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=" + hostName, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using (X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30)))
                {
                    _certificate = X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
                }
            }
            _listener = new TcpListener(Dns.GetHostEntry(hostName).AddressList[0], 0);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(Accept);
        }

        public int Port { get; }

        /// <summary>
        /// The string that clients pin (NetworkParameters.PinPublicKeys).
        /// </summary>
        public string PublicKey => _certificate.GetPublicKeyString();

        /// <summary>
        /// While false, pings go unanswered.
        /// </summary>
        public bool AnswerPings { get; set; } = true;

        /// <summary>
        /// While true, the server is away: it closes each new connection at once.
        /// </summary>
        public bool Away { get; set; }

        /// <summary>
        /// The number of clients connected, authenticated or not.
        /// </summary>
        public int ConnectionCount
        {
            get { lock (_clients) return _clients.Count; }
        }

        /// <summary>
        /// Drops every client's connection in the middle of a frame, as a failing server would.
        /// </summary>
        public void DropConnections()
        {
            foreach (Client client in Clients())
            {
                client.Cut();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            DropConnections();
        }

        private Client[] Clients()
        {
            lock (_clients) return _clients.ToArray();
        }

        private async Task Accept()
        {
            while (true)
            {
                TcpClient tcpClient;
                try
                {
                    tcpClient = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                if (Away)
                {
                    tcpClient.Close();
                    continue;
                }
                _ = Task.Run(() => Serve(tcpClient));
            }
        }

        private void Serve(TcpClient tcpClient)
        {
            var client = new Client(tcpClient);
            lock (_clients) _clients.Add(client);
            try
            {
                client.Stream.AuthenticateAsServer(_certificate);
                byte[] size = new byte[4];
                while (true)
                {
                    client.Stream.ReadExactly(size);
                    byte[] bytes = new byte[(size[0] << 24) | (size[1] << 16) | (size[2] << 8) | size[3]];
                    client.Stream.ReadExactly(bytes);
                    Packet packet = Packet.Parser.ParseFrom(bytes);
                    lock (_clients)
                    {
                        Handle(client, packet.Id, packet.Payload);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is AuthenticationException || ex is InvalidProtocolBufferException)
            {
            }
            finally
            {
                lock (_clients)
                {
                    _clients.Remove(client);
                    Left(client);
                }
                client.Close();
            }
        }

        /// <summary>
        /// Answers one request, under the lock that guards the server's state.
        /// </summary>
        private void Handle(Client client, long id, Message message)
        {
            switch (message.RequestNumber)
            {
                case 400:
                    UserAccount user = _userForToken(message.AsyncAuthRequest.PartnerToken?.Token);
                    if (user == null)
                    {
                        client.Send(id, new Message { RequestNumber = 407, AsyncConnectionErrorRequest = new AsyncConnectionErrorRequest { Code = AsyncConnectionErrorRequest.Types.ConnectionError.AccessDenied } });
                        return;
                    }
                    client.User = user;
                    client.Player = KnownPlayer(user);
                    client.Send(id, new Message { RequestNumber = 406, AsyncConnectedRequest = new AsyncConnectedRequest { Session = new Session { Id = ++_sessionCount }, Player = client.Player } });
                    PresenceChanged(client.Player.WWWId);
                    SendStatisticsIfChanged();
                    return;
                case 401:
                    // The session ends; the client closes the connection.
                    Left(client);
                    return;
                case 777:
                    if (AnswerPings)
                    {
                        client.Send(id, new Message { RequestNumber = 777, PingRequest = new PingRequest { Timestamp = message.PingRequest.Timestamp } });
                    }
                    return;
            }

            if (client.Player == null)
            {
                client.Send(id, new Message { RequestNumber = 407, AsyncConnectionErrorRequest = new AsyncConnectionErrorRequest { Code = AsyncConnectionErrorRequest.Types.ConnectionError.NeedAuthentication } });
                return;
            }
            HandleAuthenticated(client, id, message);
            SendStatisticsIfChanged();
        }

        private class Client
        {
            private readonly TcpClient _tcpClient;
            private readonly object _writeLock = new object();

            public Client(TcpClient tcpClient)
            {
                _tcpClient = tcpClient;
                Stream = new SslStream(tcpClient.GetStream(), false);
            }

            public SslStream Stream { get; }
            public UserAccount User;
            public Player Player;
            public bool InLobby;
            public bool PresenceSubscribed;
            public bool StatisticsSubscribed;
            public bool ObservableGamesSubscribed;
            public long SwitchedGameId;
            public readonly HashSet<int> PresenceRegistered = new HashSet<int>();

            public void Send(long id, Message message)
            {
                byte[] bytes = new Packet { Id = id, Payload = message }.ToByteArray();
                byte[] frame = new byte[bytes.Length + 4];
                frame[0] = (byte)(bytes.Length >> 24);
                frame[1] = (byte)(bytes.Length >> 16);
                frame[2] = (byte)(bytes.Length >> 8);
                frame[3] = (byte)bytes.Length;
                bytes.CopyTo(frame, 4);
                try
                {
                    lock (_writeLock) Stream.Write(frame);
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    Close();
                }
            }

            /// <summary>
            /// Sends the size of a frame and a part of it, then closes.
            /// </summary>
            public void Cut()
            {
                try
                {
                    lock (_writeLock) Stream.Write(new byte[] { 0, 0, 0, 16, 8, 1 });
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                }
                Close();
            }

            public void Close()
            {
                _tcpClient.Close();
            }
        }
    }
}
