// Stand-in for Unity's UI package (UnityEngine.UI): the fields that the scripts in src/ set.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
        public Transform rectTransform => transform;
    }
}
