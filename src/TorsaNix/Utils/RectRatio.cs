/*
 * Keeps this element's RectTransform sizeDelta at the width-to-height ratio of a Graphic's main
 * texture, in edit mode as well as play mode. OnEnable reads the ratio and applies it at once, and
 * each later resize recomputes one side from the other.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace TorsaNix.Utils
{
    [ExecuteAlways]
    public class RectRatio : UIBehaviour
    {
        public enum AxisToFit
        {
            Width,
            Height
        }

        [SerializeField]
        Graphic _target;

        [SerializeField]
        AxisToFit _referenceAxis;

        float _ratio;

        protected override void OnEnable()
        {
            if (_target == null) { return; }

            // The ratio is read only on enable, so a texture swap takes effect after re-enabling;
            // a 200x100 texture gives 2.
            _ratio = (float)_target.mainTexture.width / _target.mainTexture.height;

            OnRectTransformDimensionsChange();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            if (_target == null) { return; }

            RectTransform rect = (RectTransform)transform;

            var sizeDelta = rect.sizeDelta;
            switch (_referenceAxis)
            {
                case AxisToFit.Width:
                    // The chosen axis drives the other: width 300 with ratio 2 gives height 150.
                    sizeDelta.y = sizeDelta.x / _ratio;
                    break;
                case AxisToFit.Height:
                    sizeDelta.x = sizeDelta.y * _ratio;
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }

            rect.sizeDelta = sizeDelta;
        }
    }
}
