// Stand-in for the Unity engine's UI: Image, Text and RectTransform.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        Color baseColor = Color.white;
        float fadeFrom, fadeTo, fadeStart, fadeDuration = -1f;
        public float fillAmount = 1f;

        // The alpha moves toward a CrossFadeAlpha target over its duration.
        public Color color
        {
            get
            {
                if (fadeDuration < 0f) return baseColor;
                float t = fadeDuration <= 0f ? 1f : System.Math.Clamp((Time.time - fadeStart) / fadeDuration, 0f, 1f);
                return new Color(baseColor.r, baseColor.g, baseColor.b, fadeFrom + (fadeTo - fadeFrom) * t);
            }
            set
            {
                baseColor = value;
                fadeDuration = -1f;
            }
        }

        /// <summary>
        /// This stub shows the fade through color, whereas Unity fades the canvas renderer's alpha
        /// and leaves color untouched.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            if (fadeDuration >= 0f && fadeTo == alpha) return;
            fadeFrom = color.a;
            fadeTo = alpha;
            fadeStart = Time.time;
            fadeDuration = duration;
        }
    }

    public class Text : MonoBehaviour
    {
        string value = "";
        public Color color = Color.white;

        public string text
        {
            get => value;
            set
            {
                if (this.value == value) return;
                this.value = value;
                Engine.Report(name + " text: " + value);
            }
        }
    }
}
