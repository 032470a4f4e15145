/*
 * Sends a PUT to the current user's email resource, with each subclass choosing which of two
 * fields go out: email only, newsletter flag only, or both.
 */
using System;
using System.Collections;
using MiniJSON;

namespace TorsaNix.Network.RestApi
{
	/// Typed endpoint to update player mail
	public abstract class EmailAndNewsletterEndpoint : Endpoint
	{
		public EmailAndNewsletterEndpoint(string email, bool? receiveNewsletter, OAuthGate oauthGate = null):base(true, oauthGate)
		{
			DebugModuleName += ".User.Mail";

			_URL = "/main/v1/user/me/email";
			_HttpMethod = "PUT";

			_Parameters = new Hashtable();
			// Null values are left out of the table entirely, so an omitted field is not sent at
			// all rather than sent as null.
			if(email != null)
				_Parameters.Add("email", email);
			if(receiveNewsletter != null)
				_Parameters.Add("newsletter", receiveNewsletter);
		}
	}

	public class UserEmailNewsletterUpdateEmailEndpoint : EmailAndNewsletterEndpoint
	{
		public UserEmailNewsletterUpdateEmailEndpoint(string email, OAuthGate oauthGate = null) : base(email, null, oauthGate)
		{
			// This runs after the base constructor has already filled the parameters, so a null
			// email throws here instead of yielding a request with no email.
			if(email == null)
				throw new System.ArgumentException("\"email\" parameter cannot be null");
		}
	}

	public class UserEmailNewsletterUpdateSubscriptionEndpoint : EmailAndNewsletterEndpoint
	{
		public UserEmailNewsletterUpdateSubscriptionEndpoint(bool receiveNewsletter, OAuthGate oauthGate = null) : base(null, receiveNewsletter, oauthGate)
		{

		}
	}

	public class UserEmailNewsletterUpdateEndpoint : EmailAndNewsletterEndpoint
	{
		public UserEmailNewsletterUpdateEndpoint(string email, bool receiveNewsletter, OAuthGate oauthGate = null) : base(email, receiveNewsletter, oauthGate)
		{
			if(email == null)
				throw new System.ArgumentException("\"email\" parameter cannot be null");
		}
	}
}
