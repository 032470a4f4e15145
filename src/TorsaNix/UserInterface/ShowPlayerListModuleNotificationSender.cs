/*
 * Posts a notification carrying the configured module name when Send is called, so that a UI
 * button can ask for that player list module to be shown.
 */
using TorsaNix.Foundation;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    public class ShowPlayerListModuleNotificationSender : MonoBehaviour
    {
        // module name source of the online button
        [SerializeField]
        private string _moduleName;

        public string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        public void Send()
        {
            CoreApplication.Instance.NotificationCenter.PostNotification(new ShowPlayerListModuleNotification(ModuleName));
        }
    }
}
