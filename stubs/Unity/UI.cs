// Stand-in for the Unity engine's UI, event and networking modules and for TextMeshPro (UnityEngine.UI, .EventSystems, .Events, .Networking, TMPro).
using System;
using System.Collections.Generic;
using System.Net;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void OnEnable() { }
        // Called by RectTransform when its sizeDelta changes.
        protected virtual void OnRectTransformDimensionsChange() { }
    }

    public class PointerEventData { }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    internal interface IUnityEvent { }

    [Serializable]
    public class UnityEvent<T0> : IUnityEvent
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0) { foreach (var l in listeners.ToArray()) l(arg0); }
    }
}

namespace UnityEngine.Networking
{
    public static class UnityWebRequest
    {
        // Form encoding, as the engine does it: spaces as '+', the rest as %XX.
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        [SerializeField] private Texture _texture = null;
        /// <summary>
        /// Unity's Graphic gives a white texture here; this stub gives the serialized _texture,
        /// null unless set.
        /// </summary>
        public Texture mainTexture => _texture;
        [field: SerializeField] public Color color { get; set; }
    }

    public class Selectable : UIBehaviour
    {
        [field: SerializeField] public bool interactable { get; set; } = true;
    }

    public class Toggle : Selectable
    {
        [field: SerializeField] public bool isOn { get; set; }
    }

    public class ToggleGroup : UIBehaviour { }
}

namespace TMPro
{
    public class TMP_Text : Graphic
    {
        [field: SerializeField] public string text { get; set; }
        [field: SerializeField] public float fontSize { get; set; } = 36;
        [field: SerializeField] public Vector4 margin { get; set; }

        // A plain layout: glyphs half as wide as the font size, lines 1.2 times as high, wrapped at width.
        public Vector2 GetPreferredValues(string text, float width, float height)
        {
            // TextMesh Pro measures the font asset's glyphs; here fontSize alone decides: at 36 a
            // 10-character line is 180 wide, so width 100 gives 2 lines and a size of 100 by 86.4.
            float glyph = fontSize * 0.5f, w = 0;
            int lines = 0;
            foreach (var line in (text ?? "").Split('\n'))
            {
                float lw = line.Length * glyph;
                lines += width > 0 && lw > width ? (int)Math.Ceiling(lw / width) : 1;
                w = Math.Max(w, Math.Min(lw, width));
            }
            return new Vector2(w, lines * fontSize * 1.2f);
        }
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_InputField : Selectable
    {
        [SerializeField] private string _text = "";
        private int _stringPosition;
        internal static TMP_InputField selected;

        public UnityEvent<string> onValueChanged { get; set; } = new UnityEvent<string>();
        [field: SerializeField] public Graphic placeholder { get; set; }

        public string text
        {
            get => _text;
            set
            {
                value ??= "";
                if (value == _text) return;
                _text = value;
                stringPosition = _stringPosition;
                onValueChanged.Invoke(value);
            }
        }

        // The caret, kept within the text.
        public int stringPosition { get => _stringPosition; set => _stringPosition = Math.Clamp(value, 0, _text.Length); }

        // Gives the field the focus.
        public void Select() => selected = this;
    }
}
