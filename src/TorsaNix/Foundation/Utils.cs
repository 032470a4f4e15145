using UnityEngine;
using TMPro;

using System;

/// <summary>
/// Members are grouped In, Out, InOut per curve after Linear, so Linear is 0 and QuadIn is 1.
/// </summary>
public enum EaseType
{
    // Uniform speed between points. 
    Linear,
    QuadIn, QuadOut, QuadInOut,
    CubeIn, CubeOut, CubeInOut,
    BackIn, BackOut, BackInOut,
    ExpoIn, ExpoOut, ExpoInOut,
    SineIn, SineOut, SineInOut,
    ElasticIn, ElasticOut, ElasticInOut,
};

public delegate float Easer(float t);

/// <summary>
/// Takes no argument, unlike the generic System.Predicate&lt;T&gt;; the two do not clash because
/// their arity differs.
/// </summary>
public delegate bool Predicate();

namespace TorsaNix.Foundation
{
    public delegate void NotificationHandler(Notification notif);

    /// <summary>
    /// Interface that all settings classe should implement to be used into SettingManager
    /// </summary>
    public interface IBaseSetting
    {
        void Clear();
    }

    /// <summary>
    /// Disposable, so whoever creates an agent must dispose it.
    /// </summary>
    public interface ISteamAgent : IDisposable
    {
        /// <summary>
        /// get to know account informations, may be null if not connected
        /// </summary>
        TorsaNix.Network.RestApi.UserPartnerPartnerData Me { get; }

        uint SteamAppId { get; }
        string SessionTicket { get; }

        bool IsValid { get; }

        void Init(uint steamGameID);

        /// <summary>
        /// onComplete carries no result or error, so any outcome has to be read from the agent
        /// afterwards.
        /// </summary>
        void LinkSteamAccount(Network.OAuthGate gate, System.Action onComplete);
    }
}
