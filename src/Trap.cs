using UnityEngine;

public class Trap : MonoBehaviour
{
    public GameObject toneWall;
    private Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = toneWall.GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Unparenting lets the wall fall freely instead of staying attached to a moving parent; the
    /// trap can fire again on every later entry.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player"){
            toneWall.transform.parent = null;
            rb.isKinematic = false;
        }
    }
}
