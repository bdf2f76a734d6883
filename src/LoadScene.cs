using UnityEngine;
using UnityEngine.SceneManagement;


public class LoadScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Application.Quit has no effect in the editor.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    public void LoadLevel()
    {
        // Loads by build index, so the order of the scenes in the build settings decides what
        // opens.
        SceneManager.LoadScene(1);
    }   
}
