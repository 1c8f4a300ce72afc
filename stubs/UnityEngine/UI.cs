// Stand-in for Unity's UI (UnityEngine.UI) and RectTransform: components that keep what the
// scripts show (text, sprite, colour, value); nothing is drawn.
namespace UnityEngine
{
    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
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
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Slider : Behaviour
    {
        public float minValue, maxValue = 1f, value;
    }

    public class Scrollbar : Behaviour
    {
        public float value, size;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
