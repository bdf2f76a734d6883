/*
 * Spawns a burst of man copies at this object's position and rotation on the first frame that rain
 * is true, then waits until rain is set again.
 */
using UnityEngine;

public class itsreallyrainingmen : MonoBehaviour
{
    /// <summary>
    /// Object or prefab cloned for each spawn; it must be assigned, or Instantiate throws when the
    /// burst runs.
    /// </summary>
    public GameObject man;
    /// <summary>
    /// Starts true, so a burst happens on the first Update. Setting it back to true from the
    /// inspector or other code causes one more burst on the next frame.
    /// </summary>
    public bool rain = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (rain == true)
        {
            // The flag is cleared before spawning so each burst happens once; without this, Update
            // would spawn a full batch every frame.
            rain = false;
            // Each of the 36 identical calls that follow makes one copy at the same point with the
            // same rotation, so all copies in a burst start stacked on top of each other.
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);
            Instantiate(man, transform.position, transform.rotation);

            
        }
    }
}
