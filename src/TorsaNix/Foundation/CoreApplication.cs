/*
 * The scene's single component that builds the application's services in Awake from its serialized
 * fields, so _networkParameters must be set before the object wakes. Awake also publishes itself
 * as Instance, which endpoints without their own gate and ExecuteCoroutine rely on. Start launches
 * the community hub. Each Update pumps EventManager, the only place where queued HTTP and
 * network-change results run on the main thread.
 */
using System.Collections;
using TorsaNix.Foundation.Localization;
using TorsaNix.Network;
using TorsaNix.Network.RestApi;
using TorsaNix.Network.ScalableServer;
using TorsaNix.UserInterface;
using UnityEngine;

namespace TorsaNix.Foundation
{
    /// <summary>
    /// The start: the one object of the scene. Awake creates the application's services and the
    /// ScalableServerManager from the serialized settings; Update runs the queued events.
    /// </summary>
    public class CoreApplication : MonoBehaviour
    {
        [SerializeField]
        private NetworkParameters _networkParameters;

        [SerializeField]
        private OnlineFeature _applicationBaseOnlineFeature;

        [SerializeField]
        private CommunityHubSkin _communityHubSkin;

        /// <summary>
        /// Set only in Awake, so it is null before the object wakes, and any use of it then throws;
        /// a second instance replaces the first.
        /// </summary>
        public static CoreApplication Instance { get; private set; }
        public static bool IsQuitting { get; private set; }

        public NetworkParameters NetworkParameters => _networkParameters;
        public OnlineFeature ApplicationBaseOnlineFeature => _applicationBaseOnlineFeature;

        public OAuthGate OAuthGate { get; private set; }
        public EventManager EventManager { get; private set; }
        public NotificationCenter NotificationCenter { get; private set; }
        public LocalizationManager LocalizationManager { get; private set; }
        public Preferences Preferences { get; private set; }
        public CommunityHub CommunityHub { get; private set; }
        public CommunityHubLauncher CommunityHubLauncher { get; private set; }
        public ScalableServerManager ScalableServerManager { get; private set; }

        /// <summary>
        /// The coroutine runs on this component, so it stops if the object is deactivated or
        /// destroyed.
        /// </summary>
        public static Coroutine ExecuteCoroutine(IEnumerator routine)
        {
            return Instance.StartCoroutine(routine);
        }

        private void Awake()
        {
            Instance = this;
            IsQuitting = false;

            // Its constructor also sets EventManager.Instance, which CommunityHub and OAuthGate
            // queue their results through.
            EventManager = new EventManager();
            NotificationCenter = new NotificationCenter();
            LocalizationManager = new LocalizationManager();
            Preferences = new Preferences();
            CommunityHub = new CommunityHub();
            CommunityHubLauncher = new CommunityHubLauncher(_communityHubSkin);
            OAuthGate = new OAuthGate(_networkParameters);

            // The manager is added to the same object and given the same NetworkParameters
            // instance as OAuthGate, so both see one set of values.
            ScalableServerManager = gameObject.AddComponent<ScalableServerManager>();
            ScalableServerManager.Initialize(_networkParameters);
        }

        private void Start()
        {
            CommunityHubLauncher.Launch();
        }

        private void Update()
        {
            // Runs only the calls queued before this pump; calls they queue wait for the next
            // frame.
            EventManager.Update();
        }

        private void OnApplicationQuit()
        {
            IsQuitting = true;
        }
    }
}
