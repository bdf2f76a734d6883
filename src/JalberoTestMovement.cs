using UnityEngine;

public class JalberoTestMovement : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Movement();
    }

    void Movement()
    {
        //PC inputs
        if (Input.GetKey(KeyCode.A))
            transform.Translate(Vector2.left * 3 * Time.deltaTime);
        if (Input.GetKey(KeyCode.D))
            transform.Translate(Vector2.right * 3 * Time.deltaTime);
        if (Input.GetKeyDown(KeyCode.Space))
        {
            GetComponent<Rigidbody>().AddForce(Vector2.up * 350);
        }


    }
}
