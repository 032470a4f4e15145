using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

namespace TorsaNix.Network.RestApi
{
	/// <summary>
	/// The users whose login the subclass's _URL (/main/v1/users?login=...) asks for, one page of
	/// them.
	/// </summary>
	public abstract class BaseSearchByLoginEndpoint : EndpointWithPaginatedResponse<UserSearchResult>
	{
		protected const string kEmptyLoginArrayException = "At least one login is needed";
		protected const string kNullOrEmptyLoginException = "A login cannot be null or empty";
		protected const string kLoginToShortException = "A login must have at least {0} characters";

		protected BaseSearchByLoginEndpoint(OAuthGate oauthGate) : base(false, oauthGate)
		{
		}

		/// <summary>
		/// Adds the extras (as in Definition.cs's example), then offset and limit when above 0, to
		/// the query that _URL starts.
		/// </summary>
		protected void CtorCore(Extras extras, int offset, int limit)
		{
			if (extras != Extras.None)
				_URL += "&extras=" + UnityWebRequest.EscapeURL(extras.ToString().ToLowerInvariant().Replace(", ", ","));

			if (offset > 0)
				_URL += "&offset=" + offset;

			if (limit > 0)
				_URL += "&limit=" + limit;

			_HttpMethod = "GET";
		}

		protected override void ProcessResponse(Action<PaginatedResult<UserSearchResult>, WebError> onCompletion)
		{
			var responseJson = JsonUtility.FromJson<UserSearchResultJson>(_HTTPResponse.DataAsText);

			var result = _Page(responseJson.data.total, responseJson.data.users.Select(x => new UserSearchResult(x)), responseJson.data._links);

			if (onCompletion != null)
				onCompletion(result, null);
		}
	}
}
