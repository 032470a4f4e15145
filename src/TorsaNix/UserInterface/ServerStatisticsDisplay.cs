/*
 * Shows a lobby statistic in a TextMeshPro label; the only kind defined is the number of players
 * in the lobby. On enable it subscribes to the lobby workflow's enter, exit and player-update
 * events and refreshes at once. Every handler re-runs the same refresh, which reads the current
 * lobby state instead of the event arguments.
 */
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    public class ServerStatisticsDisplay : MonoBehaviour
    {
        [System.Serializable]
        enum ServerStatisticsType
        {
            PlayersInLobby
        };

        [SerializeField]
        ServerStatisticsType _displayedServerStatistics;

        [SerializeField]
        TextMeshProUGUI _text;

        void OnEnable()
        {
            LobbyWorkflow lobbyWorkflow = CoreApplication.Instance.ScalableServerManager.LobbyWorkflow;
            lobbyWorkflow.EnteredLobby += LobbyWorkflowEnteredLobby;
            lobbyWorkflow.ExitedLobby += LobbyWorkflowExitedLobby;
            lobbyWorkflow.LobbyPlayersUpdated += LobbyPlayersUpdated;

            // Refresh immediately so the label is correct before any lobby event arrives.
            UpdateDisplay();
        }

        void OnDisable()
        {
            // While the application is quitting, the handlers are not detached.
            if (CoreApplication.IsQuitting)
            {
                return;
            }

            LobbyWorkflow lobbyWorkflow = CoreApplication.Instance.ScalableServerManager.LobbyWorkflow;
            lobbyWorkflow.EnteredLobby -= LobbyWorkflowEnteredLobby;
            lobbyWorkflow.ExitedLobby -= LobbyWorkflowExitedLobby;
            lobbyWorkflow.LobbyPlayersUpdated -= LobbyPlayersUpdated;
        }

        void LobbyWorkflowEnteredLobby()
        {
            UpdateDisplay();
        }

        void LobbyWorkflowExitedLobby()
        {
            UpdateDisplay();
        }

        /// <summary>
        /// The list argument is ignored; the count is read again from LobbyWorkflow.LobbyPlayers.
        /// </summary>
        void LobbyPlayersUpdated(IList<com.zenmerix.Player> playerList)
        {
            UpdateDisplay();
        }

        void UpdateDisplay()
        {
            switch (_displayedServerStatistics)
            {
                case ServerStatisticsType.PlayersInLobby:
                    LobbyWorkflow lobbyWorkflow = CoreApplication.Instance.ScalableServerManager.LobbyWorkflow;
                    if (lobbyWorkflow.LobbyState == LobbyState.InLobby)
                    {
                        int playersInLobby = lobbyWorkflow.LobbyPlayers.Count;
                        // Counts 0 and 1 use the Single text and 2 or more use the Plural text;
                        // the count fills the format placeholder, so 3 players gives the Plural
                        // string with 3.
                        if (playersInLobby < 2)
                            _text.text = string.Format(CoreApplication.Instance.LocalizationManager.GetLocalizedText("ServerStatisticsDisplay.PlayersInLobby.Single"), playersInLobby);
                        else
                            _text.text = string.Format(CoreApplication.Instance.LocalizationManager.GetLocalizedText("ServerStatisticsDisplay.PlayersInLobby.Plural"), playersInLobby);
                    }
                    else
                    {
                        // Outside the lobby the label is blanked rather than showing a stale
                        // count.
                        _text.text = "";
                    }
                    break;
                // Any other value leaves the text unchanged.
                default:
                    break;
            }
        }
    }
}
