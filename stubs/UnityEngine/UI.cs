// Stand-in for Unity's UI (UnityEngine.UI.Image and Text, and the CanvasRenderer that fades them):
// only the members that src/ calls. Nothing is drawn; a fade sets its end alpha at once.
using System;

namespace UnityEngine.UI
{
    public class CanvasRenderer
    {
        internal float alpha = 1;

        public void SetAlpha(float alpha) => this.alpha = alpha;
    }

    public class Image : Behaviour
    {
        float fill = 1;

        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
        public CanvasRenderer canvasRenderer { get; private set; } = new CanvasRenderer();

        internal override Object Copy()
        {
            var copy = (Image)base.Copy();
            copy.canvasRenderer = new CanvasRenderer { alpha = canvasRenderer.alpha };
            return copy;
        }

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => canvasRenderer.SetAlpha(alpha);
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}
