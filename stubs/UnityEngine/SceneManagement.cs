// Stand-in for Unity's SceneManagement: scenes are not loaded here; the stand-in records the scene
// that the scripts ask for, and that one is then the active scene.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public class AsyncOperation : YieldInstruction { }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "MainMenu" };
        /// <summary>How many scene loads the scripts asked for.</summary>
        public static int loadCount;
        public static Scene GetActiveScene() { return active; }
        /// <summary>The host names the scene it builds.</summary>
        public static void SetActiveScene(string name) { active = new Scene { name = name }; }
        public static AsyncOperation LoadSceneAsync(string name) { LoadScene(name); return new AsyncOperation(); }
        public static void LoadScene(string name) { active = new Scene { name = name }; loadCount++; }
        internal static void Reset() { active = new Scene { name = "MainMenu" }; loadCount = 0; }
    }
}
