// Stands in for Unity's UI (UnityEngine.UI) and event data (UnityEngine.EventSystems), which cannot run
// here: each element holds its values (text, colour, sprite, input); nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }

        public Sprite sprite;
        public Type type = Type.Simple;
    }

    public class Selectable : MonoBehaviour { }

    public class Button : Selectable { }

    public class InputField : Selectable
    {
        public string text = string.Empty;
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 delta;
    }
}
