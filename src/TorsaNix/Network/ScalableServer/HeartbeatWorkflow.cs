/*
 * Tracks connection health for an authenticated server session by sending periodic ping requests
 * and counting unanswered ones. Authentication sets the state to Stable and starts a repeating
 * heartbeat timer. Each tick sends a ping, stores its id and starts a timeout timer. A reply
 * records the round-trip time, stops the timeout and returns the state to Stable. Each timeout is
 * queued to the application event manager and raises the failure count, moving the state to
 * Degraded and then Unstable. Deauthentication or Dispose sets Disabled, which stops both timers.
 */
using System;
using System.Timers;
using com.zenmerix.mm;
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer;
using TorsaNix.Utils;

namespace TorsaNix.Network.ScalableServer
{
	public class HeartbeatWorkflow: IDisposable
	{
		#region Private properties

		private const string _kModuleName = "HeartbeatWorkflow";

		private ServerConnection _serverConnection;
		private AuthenticationWorkflow _authenticationWorkflow;

		private float _pingDelay;
		/// <summary>
		/// Seconds to wait for a reply; multiplied by 1000 at timer creation because the timer
		/// interval is in milliseconds.
		/// </summary>
		private const float _pingTimeout = 5f;
		/// <summary>
		/// Consecutive timeouts needed for Unstable: the fourth timeout gives count 4 and Degraded,
		/// the fifth gives 5 and Unstable.
		/// </summary>
		private const Int32 _maxNumberOfFailedPing = 5;
		private Int32 _failedPingCount;
		private Timer _heartbeatRequestTimer;
		private Timer _pingRequestTimer;

		#endregion


		#region Public properties

		private HeartbeatState _heartbeatState;
		public long RequestRoundTripTime { get; private set; }
		public event Action<HeartbeatState> HeartbeatStateDidChange;

		public HeartbeatState HeartbeatState
		{
			get { return _heartbeatState; }
			private set
			{
				// Repeating the current value neither logs, stops timers nor raises the change
				// event.
				if(value == _heartbeatState)
					return;

				GalterixLogger.Info(_kModuleName, $"HeartbeatState: {_heartbeatState} -> {value}");

				_heartbeatState = value;

				if(_heartbeatState == HeartbeatState.Disabled)
				{
					StopHeartbeatTimer();
					StopPingTimer();
				}

				HeartbeatStateDidChange?.Invoke(_heartbeatState);
			}
		}

		#endregion



		#region Constructor/Destructor

		public HeartbeatWorkflow(ServerConnection serverConnection, AuthenticationWorkflow authenticationWorkflow)
		{
			_serverConnection = serverConnection;
			_authenticationWorkflow = authenticationWorkflow;

			_pingDelay = _serverConnection.NetworkParameters.PingDelay;

			_serverConnection.PingRequestReceived += ServerConnectionDidReceivePingRequest;

			_authenticationWorkflow.Authenticated += AuthenticationWorkflowDidAuthenticate;
			_authenticationWorkflow.DeAuthenticated += AuthenticationWorkflowDidDeAuthenticate;
		}

		public void Dispose()
		{
			_serverConnection.PingRequestReceived -= ServerConnectionDidReceivePingRequest;

			_authenticationWorkflow.Authenticated -= AuthenticationWorkflowDidAuthenticate;
			_authenticationWorkflow.DeAuthenticated -= AuthenticationWorkflowDidDeAuthenticate;

			HeartbeatState = HeartbeatState.Disabled;
		}

		#endregion

		/// <summary>
		/// Id returned by the last SendPingRequest; cleared to 0 once a reply arrives, and used
		/// only to warn on a mismatched reply.
		/// </summary>
		private long _pingId;

		private void ServerConnectionDidReceivePingRequest(PingRequest pingRequest, Int64 packetId)
		{
			// Current helper timestamp minus the timestamp carried in the request.
			RequestRoundTripTime = ScalableServerHelper.Timestamp - pingRequest.Timestamp;
			GalterixLogger.Debug(_kModuleName, $"Request round trip time: {RequestRoundTripTime}s");

			// A mismatch only logs a warning; the reply is still accepted below.
			GalterixTester.Test(_pingId == packetId, GalterixLogger.Severity.Warning, _kModuleName, $"Received ping:{packetId} but {_pingId} was expected");

			_pingId = 0;

			StopPingTimer();
			_failedPingCount = 0;
			HeartbeatState = HeartbeatState.Stable;
		}

		#region Observers

		private void AuthenticationWorkflowDidAuthenticate()
		{
			HeartbeatState = HeartbeatState.Stable;

			StartHeartbeatTimer();
		}

		private void AuthenticationWorkflowDidDeAuthenticate()
		{
			HeartbeatState = HeartbeatState.Disabled;
		}

		#endregion

		#region HeartbeatTimer (Send a PingRequest every X seconds)

		private void StartHeartbeatTimer()
		{
			_failedPingCount = 0;

			// If a timer already exists, an error is logged and the running timer is kept.
			if (GalterixTester.Test(_heartbeatRequestTimer == null, GalterixLogger.Severity.Error, _kModuleName, "Try to StartHeartbeatTimer twice", 1))
			{
				// PingDelay is converted to milliseconds, so a delay of 10 gives a 10000 ms
				// interval.
				_heartbeatRequestTimer = new Timer(_pingDelay * 1000f);
				_heartbeatRequestTimer.Elapsed += SendPingRequestTimerElapsed;
				_heartbeatRequestTimer.Enabled = true;
			}
		}

		private void StopHeartbeatTimer()
		{
			_failedPingCount = 0;

			if (_heartbeatRequestTimer != null)
			{
				_heartbeatRequestTimer.Stop();
				_heartbeatRequestTimer.Dispose();
				_heartbeatRequestTimer = null;

				// Round-trip time is reset only when a timer was actually running.
				RequestRoundTripTime = 0;
			}
		}

		private void SendPingRequestTimerElapsed(Object sender, ElapsedEventArgs e)
		{
			// A tick may arrive after deauthentication before the timer is stopped; no ping is
			// sent then.
			if(GalterixTester.Test(_authenticationWorkflow.AuthenticationState == AuthenticationState.Authenticated, GalterixLogger.Severity.Warning, _kModuleName, "Try to send PingRequest without being authenticated", 3))
			{
				_pingId = _serverConnection.SendPingRequest();
				// If the previous ping is still pending, the guard inside keeps its timer rather
				// than starting a second one.
				StartPingTimer();
			}
		}

		#endregion

		#region PingTimer (Wait for a PingRequest a given time)

		private void StartPingTimer()
		{
			if (GalterixTester.Test(_pingRequestTimer == null, GalterixLogger.Severity.Error, _kModuleName, "Try to StartPingTimer twice", 2))
			{
				_pingRequestTimer = new Timer(_pingTimeout * 1000);
				_pingRequestTimer.Elapsed += ReceivePingRequestTimerElapsed;
				_pingRequestTimer.Enabled = true;
			}
		}

		private void StopPingTimer()
		{
			if (_pingRequestTimer != null)
			{
				_pingRequestTimer.Stop();
				_pingRequestTimer.Dispose();
				_pingRequestTimer = null;
			}
		}

		private void ReceivePingRequestTimerElapsed(Object sender, ElapsedEventArgs e)
		{
			// The failure handling is deferred through the application event manager instead of
			// running on the timer's callback thread.
			CoreApplication.Instance.EventManager.QueueEvent(() =>
			{
				GalterixLogger.Warning(_kModuleName, "Ping timeout");

				// Stopping here keeps this repeating timer from counting the same ping again.
				StopPingTimer();

				_failedPingCount++;
				HeartbeatState = _failedPingCount >= _maxNumberOfFailedPing ? HeartbeatState.Unstable : HeartbeatState.Degraded;
			});
		}

		#endregion
	}
}
