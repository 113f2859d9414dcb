// Stand-in for the Unity engine: scene loading, from the scenes that Engine.Scenes lists.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static void LoadScene(string sceneName)
    {
        if (Engine.Scenes.ContainsKey(sceneName))
            Engine.next = sceneName;
        else
            Debug.Log($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
    }
}
