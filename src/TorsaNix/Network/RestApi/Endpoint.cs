using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using TorsaNix.Foundation;
using TorsaNix.Utils;
using UnityEngine;

namespace TorsaNix.Network.RestApi
{
	/// <summary>
	/// A web API request: the subclass sets _URL (relative to the settings' base URL), _HttpMethod
	/// and _Parameters (the JSON body); Execute sends it with the bearer token of its scope
	/// (private: the user's, public: the app's).
	/// </summary>
	public abstract class Endpoint
	{
		protected string DebugModuleName = "RestApi";

		protected string _URL;
		protected string _HttpMethod = "GET";
		protected Hashtable _Parameters;
		protected HTTPResponse _HTTPResponse;

		private readonly bool _privateScope;
		private readonly OAuthGate _oauthGate;

		/// <param name="oauthGate">The application's gate when null.</param>
		protected Endpoint(bool privateScope, OAuthGate oauthGate)
		{
			_privateScope = privateScope;
			_oauthGate = oauthGate;
		}

		/// <summary>
		/// The callback gets null on success, else why the request failed.
		/// </summary>
		public void Execute(EndpointCallback onCompletion)
		{
			Send(() => onCompletion?.Invoke(null), error => onCompletion?.Invoke(error));
		}

		/// <summary>
		/// Gets the token of the scope, sends the request and keeps the reply in _HTTPResponse;
		/// a missing token, a failed request or an error reply goes to onError.
		/// </summary>
		protected void Send(Action onSuccess, Action<WebError> onError)
		{
			OAuthGate gate = _oauthGate ?? CoreApplication.Instance.OAuthGate;
			OAuthCallback withToken = tokenError =>
			{
				if (tokenError != null)
				{
					onError(new WebError { error = tokenError.Error });
					return;
				}

				string token = _privateScope ? gate.PrivateAccessToken : gate.PublicAccessToken;
				string body = _Parameters == null ? null : MiniJSON.Json.Serialize(_Parameters);
				GalterixLogger.Debug(DebugModuleName, () => _HttpMethod + " " + _URL);
				gate.Send(new HttpMethod(_HttpMethod), _URL, token, body, (status, text, exception) =>
				{
					_HTTPResponse = new HTTPResponse { StatusCode = status, DataAsText = text };
					WebError error = exception != null ? new WebError { error = exception.GetBaseException().Message }
						: status < 200 || status >= 300 ? ReadError(status, text) : null;
					if (error != null)
					{
						GalterixLogger.Info(DebugModuleName, () => _URL + " failed: " + error.error);
						onError(error);
					}
					else
					{
						onSuccess();
					}
				});
			};

			if (_privateScope)
				gate.GetPrivateAccessToken(false, withToken);
			else
				gate.GetPublicAccessToken(withToken);
		}

		/// <summary>
		/// An API error reply ({error, error_description, error_code}) as ApiResponseError,
		/// anything else as a WebError with the HTTP status.
		/// </summary>
		private static WebError ReadError(int status, string text)
		{
			try
			{
				var apiError = JsonUtility.FromJson<ApiResponseError>(text);
				if (!string.IsNullOrEmpty(apiError.error))
					return apiError;
			}
			catch (Exception)
			{
			}
			return new WebError { error = status.ToString() };
		}

		/// <summary>
		/// The reply to the last request sent.
		/// </summary>
		protected class HTTPResponse
		{
			public int StatusCode;
			public string DataAsText;
		}
	}

	/// <summary>
	/// An endpoint whose reply ProcessResponse turns into a T.
	/// </summary>
	public abstract class Endpoint<T> : Endpoint
	{
		protected Endpoint(bool privateScope, OAuthGate oauthGate) : base(privateScope, oauthGate)
		{
		}

		public void Execute(Action<T, WebError> onCompletion)
		{
			Send(() => ProcessResponse(onCompletion), error => onCompletion?.Invoke(default(T), error));
		}

		protected abstract void ProcessResponse(Action<T, WebError> onCompletion);
	}

	/// <summary>
	/// An endpoint whose reply is one page of a list: data {total, items[], _links}.
	/// </summary>
	public abstract class EndpointWithPaginatedResponse<T> : Endpoint<PaginatedResult<T>>
	{
		protected EndpointWithPaginatedResponse(bool privateScope, OAuthGate oauthGate) : base(privateScope, oauthGate)
		{
		}

		/// <summary>
		/// A link of the reply, null when the page has none (missing or empty).
		/// </summary>
		protected string _LinkSetter(string link)
		{
			return string.IsNullOrEmpty(link) ? null : link;
		}

		/// <summary>
		/// The page that a reply's total, elements and links tell of.
		/// </summary>
		protected PaginatedResult<T> _Page(int total, IEnumerable<T> elements, Links links)
		{
			return new PaginatedResult<T>(total, elements.ToArray(), _LinkSetter(links.next), _LinkSetter(links.prev), _LinkSetter(links.first), _LinkSetter(links.last));
		}
	}

	/// <summary>
	/// One page of a list, with the list's total and the links to the other pages (null when none).
	/// </summary>
	public class PaginatedResult<T>
	{
		public int Total { get; }
		public T[] Elements { get; }
		public string Next { get; }
		public string Prev { get; }
		public string First { get; }
		public string Last { get; }

		public PaginatedResult(int total, T[] elements, string next, string prev, string first, string last)
		{
			Total = total;
			Elements = elements;
			Next = next;
			Prev = prev;
			First = first;
			Last = last;
		}
	}

	/// <summary>
	/// The _links of a paginated reply: paths of the other pages.
	/// </summary>
	[Serializable]
	public class Links
	{
		public string next;
		public string prev;
		public string first;
		public string last;
	}
}
