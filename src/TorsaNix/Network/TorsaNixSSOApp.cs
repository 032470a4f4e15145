/*
 * Delegates for single sign-on: a handler gets an authenticate function, a success callback and an
 * abort callback.
 */
using System;

namespace TorsaNix.Network
{
    public delegate void OAuthCallback(OAuthError authError);
    /// <summary>
    /// Reports the outcome through onComplete with an OAuthError.
    /// </summary>
    public delegate void SSOAuthenticate(string login, string password, OAuthCallback onComplete);
    public delegate void OnSSOSucceeded();
    public delegate void AbortSSO();
    /// <summary>
    /// Single sign-on from app
    /// </summary>
    public delegate void SSOHandler(SSOAuthenticate authenticate, OnSSOSucceeded successCallback, AbortSSO abortCallback);
}
