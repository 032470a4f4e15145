/*
 * Asks for the showcase's last-change time and converts the numeric reply field into a UTC
 * DateTime wrapped in ShowcaseLastChange.
 */
using System;
using UnityEngine;

namespace TorsaNix.Network.RestApi {
	public class ShowcaseShowcaseGetLastChangeEndpoint : Endpoint<ShowcaseLastChange>
	{
		/// <summary>
		/// The kind is Utc, so every timestamp derived from it by AddSeconds is marked UTC too.
		/// </summary>
		public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		
		public ShowcaseShowcaseGetLastChangeEndpoint (OAuthGate oauthGate = null ) : base (false, oauthGate)
		{
			DebugModuleName += ".Showcase.Showcase.LastChange";

			_URL = _endpoint;
			_HttpMethod = "GET";
		}

		protected override void ProcessResponse (Action<ShowcaseLastChange, WebError> onCompletion)
		{
			// The value of lastchange is counted in seconds from Epoch, so 86400 becomes
			// 1970-01-02 00:00 UTC.
			DateTime timestamp = Epoch.AddSeconds (JsonUtility.FromJson<ShowcaseLastChangeJson> (_HTTPResponse.DataAsText).data.lastchange);

			if (onCompletion != null)
				onCompletion (new ShowcaseLastChange (timestamp), null);
		}

		static private readonly string _endpoint	= "/main/v1/showcase/lastchange";
	}
}
