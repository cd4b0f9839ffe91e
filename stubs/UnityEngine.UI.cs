// A stand-in for the Unity engine's UI: only the members that the game scripts call.
namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
