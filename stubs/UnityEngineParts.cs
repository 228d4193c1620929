// A plain stand-in for Unity's UI text and scene manager: only what src/ calls.
namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Loads at once, unlike Unity, which waits until the next frame.
        /// </summary>
        public static void LoadScene(string name) => Application.LoadLevel(name);
    }
}
