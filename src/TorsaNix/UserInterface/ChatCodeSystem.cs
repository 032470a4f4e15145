/*
 * Builds the premade sentence buttons once, in Awake: for every entry in the assigned sentence
 * data it clones the child template under this object, gives the clone its entry and links it to
 * the shared pointer-over system.
 */
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer;
using TorsaNix.Network.ScalableServer.Chat;
using TorsaNix.Utils;
using com.zenmerix.@async;
using UnityEngine;
using TMPro;

namespace TorsaNix.UserInterface
{
    public class ChatCodeSystem : MonoBehaviour
    {
        [SerializeField]
        private PremadeSentenceData _premadeSentenceData;

        [SerializeField]
        private GameObject _childModel;

        [SerializeField]
        private PointerOverSystem _pointerSystem;

        void Awake()
        {
            foreach(PremadeSentenceData.Data data in _premadeSentenceData.datas)
            {
                GameObject chatCode = Instantiate(_childModel, transform);
                chatCode.GetComponent<ChatCodeButton>().SetData(data);
                chatCode.GetComponent<PointerOverItem>().SetSystem(_pointerSystem);
            }
        }
    }
}
