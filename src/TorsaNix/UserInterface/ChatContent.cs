/*
 * Keeps the chat session and its window for one community hub tab. Reset replaces the Chat object,
 * optionally tied to a game id, and fetches the buddy list once so that every later chat receives
 * it. LoadDisplayedContent builds the window from the skin prefab for the display mode and hands
 * it the current chat. Clean and DisposeDisplayedContent undo those two steps separately, so
 * either the chat or the window may exist without the other, and each is attached to the other
 * when it is created.
 */
using System.Collections.Generic;
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer;
using TorsaNix.Network.ScalableServer.Chat;
using TorsaNix.UserInterface;
using TorsaNix.Utils;
using com.zenmerix.@async;
using System.Linq;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    public class ChatContent : CommunityHubContent
    {
        const string _debugModuleName = "ChatContent";
        
        ChatContentController _controller;
        Chat _chat;
        List<com.zenmerix.Player> _buddies;
        
        public override Layout DisplayedLayout
        {
            get
            {
                return Layout.Tab;
            }
        }

        public ChatContentController Controller
        {
            get
            {
                return _controller;
            }
        }

        /// <summary>
        /// Reset Chat
        /// </summary>
        /// <param name="gameID">GameID to creat a game specific chat</param>
        public void Reset(long? gameID = null)
        {
            ChatWorkflow workFlow = CoreApplication.Instance.ScalableServerManager.ChatWorkflow;
            _chat = new Chat(workFlow, gameID);

            // Still null on the first Reset; the buddy callback below fills it in later.
            _chat.Buddies = _buddies;

            if (_controller != null)
            {
                _controller.Chat = _chat;
            }
        
            // get buddies only once
            if (_buddies == null)
            {
                CoreApplication.Instance.ScalableServerManager.GeneralWorkflow.GetBuddyList((ErrorCode? code, List<GeneralWorkflow.Buddy> list) => {
                    if (code != null)
                    {
                        return;
                    }
                    
                    // Keeps only the player of each buddy, in a new list that is reused by every
                    // later Reset.
                    _buddies = new List<com.zenmerix.Player>(list.Select((GeneralWorkflow.Buddy buddy) => buddy.player));

                    // The reply can arrive after Clean or after another Reset, so it goes to
                    // whichever chat is current, if there is one.
                    if (_chat != null)
                    {
                        _chat.Buddies = _buddies;
                    }
                }, null);
            }
        }

        // reinit this content and chatWindow
        public void Clean()
        {
            if (_controller != null)
            {
                _controller.Chat = null;
            }
            
            if(_chat != null)
            {
                _chat.Dispose();
                _chat = null;
            }            
        }

        public override void LoadDisplayedContent(TorsaNix.Foundation.Preferences.DisplayMode displayMode)
        {
            // Returns if a window is already loaded, so a second call does not build a second one.
            if (_root != null || _controller != null)
            {
                return;
            }
            CommunityHubSkin skin = CoreApplication.Instance.CommunityHubLauncher.communityHubSkin;
            _root = GameObject.Instantiate(skin.chatContentPrefabs[displayMode]);
            _controller = _root.GetComponent<ChatContentController>();
            
            // A prefab without a ChatContentController leaves _controller null; disposing destroys
            // the instance so that a later call can try again.
            if (_root == null || _controller == null)
            {
                TorsaNix.Utils.GalterixLogger.Debug(_debugModuleName, "Incomplete ChatContent Prefab");
                DisposeDisplayedContent();
                return;
            }

            // A missing COPPA value counts as not under 13.
            var isUnder13 = CoreApplication.Instance.OAuthGate.UserDetails.Coppa.GetValueOrDefault();
            _controller.Init(isUnder13);
            _controller.Chat = _chat;
            TabIcons = skin.chatContentIcons;
        }

        public override void DisposeDisplayedContent()
        {
            Destroy(_root);
            _root = null;
            _controller = null;
        }
    }
}
