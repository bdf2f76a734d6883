// Stand-in for the Unity engine, not the engine.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    /// <summary>
    /// The build index last asked for, -1 before any; no scene is loaded.
    /// </summary>
    public static int requestedBuildIndex = -1;

    public static void LoadScene(int sceneBuildIndex)
    {
        requestedBuildIndex = sceneBuildIndex;
    }
}
