// Stand-in for Unity's UI (UnityEngine.UI) and RectTransform: components that keep what the
// scripts show (text, sprite, colour, value); nothing is drawn.
namespace UnityEngine
{
    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform
        {
            get { return GetComponent<RectTransform>() ?? gameObject.AddComponent<RectTransform>(); }
        }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Scrollbar : Behaviour
    {
        public float value;
    }
}
