// Stand-in for the Unity engine, written for this game's scripts: not Unity's code.
// UI fields, scene loading and the assertions namespace that LandingManager names.
namespace UnityEngine.UI
{
    // One input line that always has the focus: Select, ActivateInputField and MoveTextEnd have nothing to do.
    public class InputField : Component
    {
        public string text = "";

        public void Select()
        {
        }

        public void ActivateInputField()
        {
        }

        public void MoveTextEnd(bool shift)
        {
        }

        internal override string Look()
        {
            return text;
        }
    }

    public class Text : Component
    {
        public string text = "";

        internal override string Look()
        {
            return text;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.Show("scene: " + sceneName);
            Engine.NewScene();
        }
    }
}

namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
}
