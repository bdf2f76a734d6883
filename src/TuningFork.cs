using UnityEngine;

/// <summary>
/// Checkpoint that records the player's respawn position and heals from a shared pool of 50 units.
/// </summary>
public class TuningFork : MonoBehaviour
{
    //Variables from player health script
    private PlayerHealth playerHealth;

    //Hold the direction the player is, compared to the fork object
    private Vector3 playerDirection;

    //Is the max heal for the fork reached?
    public bool maxHealAmountReached = false;

    //pseudo-hold for how much healing is available
    [SerializeField]
    private float healsRemaining;

    //How fast will the player be regenerated
    public float regenRate = 10;

    //How much healing is available in total
    private float maxHealsAvailable = 50;
    private Transform previousCheckpoint;

    // Start is called before the first frame update
    void Start()
    {
        healsRemaining = maxHealsAvailable;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void PlayHealEffects()
    {
        GameObject particleEmitter = gameObject.transform.Find("TF Particle Emitter").gameObject;
        particleEmitter.GetComponent<ParticleSystem>().Play();
    }
    private void StopHealEffects()
    {
        GameObject particleEmitter = gameObject.transform.Find("TF Particle Emitter").gameObject;
        particleEmitter.GetComponent<ParticleSystem>().Stop();
    }

    //Call this function if an action needs to deplete heals during use
    private void depleteForkHeals(float amount)
    {
        if (!maxHealAmountReached)
        {
            healsRemaining -= amount * Time.deltaTime;
            healsRemaining = Mathf.Clamp(healsRemaining, 0, maxHealsAvailable);
        }
    }

    //Start fork functionalities
    private void OnTriggerEnter(Collider other)
    {
        //Player enters slot
        if (other.gameObject.tag == "Player")
        {
            playerHealth = other.GetComponent<PlayerHealth>();
            // The checkpoint is set on every entry, even when the pool is empty.
            playerHealth.lastCheckpointReached = gameObject.transform.position;

            //Can heals be given?
            if (healsRemaining > 0 && playerHealth.GetPlayerHealth() < playerHealth.GetMaxPlayerHealth())
            {
                PlayHealEffects();
            }
            else
            {
                StopHealEffects();
            }
        }
    }

    /// <summary>
    /// Once the pool hits zero, maxHealAmountReached stays true, so depleteForkHeals stops
    /// subtracting and this fork never heals again.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        //Player still stays inside the slot
        if (other.gameObject.tag == "Player")
        {
            playerHealth = other.GetComponent<PlayerHealth>();
            //Check if the fork has reached its max heal amount this session
            if (healsRemaining <= 0)
            {
                healsRemaining = 0;
                maxHealAmountReached = true;
                StopHealEffects();
            }
            //Can heals be given?
            else if (playerHealth.GetPlayerHealth() < playerHealth.GetMaxPlayerHealth())
            {
                //Regen by itself and concurrently, deplete the metaphorical container
                playerHealth.RegenPlayerHealth(regenRate);
                depleteForkHeals(regenRate);
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        //Player leaves the slot
        if (other.gameObject.tag == "Player")
        {
            StopHealEffects();
        }
    }
}
