using UnityEngine;
using UnityEngine.SceneManagement;

// The engine's state is global, so no two tests run at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test the example scene on a fresh engine; sending Start is the test's part.
/// </summary>
public class SceneTest
{
    protected readonly ExampleScene scene;

    public SceneTest()
    {
        GameObject.scene.Clear();
        // Twice, so that no key was held in the frame before either.
        Input.SetKeys();
        Input.SetKeys();
        Time.time = 0;
        Application.quitRequested = false;
        SceneManager.requestedBuildIndex = -1;
        scene = new ExampleScene();
    }
}
