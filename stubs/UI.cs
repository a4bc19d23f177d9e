// Stand-in for UnityEngine.UI: Image, Text and Button keep what the scripts set; the host reads it.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
        public float fillAmount = 1f;
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = string.Empty;
        public Color color = Color.white;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
