using UnityEngine;

public class VerticalMovingPlatform : MonoBehaviour
{
    private Vector3 originalPos;
    public float movementSpeed = 2f;

    public float verticalDistance = 4f;
    // Start is called before the first frame update
    void Start()
    {
        originalPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // PingPong keeps the offset between 0 and verticalDistance, so the platform only rises
        // above its start; at speed 2 and distance 4, one trip up takes 2 seconds.
        transform.position = new Vector3(originalPos.x, originalPos.y + Mathf.PingPong(Time.time * movementSpeed, verticalDistance), originalPos.z);
    }
}
