/*
 * Drives an enemy's reaction to the player's pitch: matching pitches, hurting the player and its
 * own death. Start caches the Rigidbody, the EnemyAudioEmission and the GameController-tagged
 * object that Kill later plays sound on. PushBack is a coroutine whose progress shows in
 * crComplete, while Kill spawns effects and removes the enemy.
 */
using System.Collections;
using UnityEngine;

public class ResonanceListener : MonoBehaviour {
    public bool isStatic = false;
    public GameObject deathObject;
    private GameObject pubSpeaker;
    private EnemyAudioEmission eAudioEm;
    private Rigidbody rb;
    public float pushForce = 10;
    public float damage = 15;
    Vector3 push;
    /// <summary>
    /// False only while PushBack runs, so callers can tell a hit is still in progress.
    /// </summary>
    public bool crComplete = true;

    public bool isKing = false;
    public Transform creditsPos;
    public GameObject credits;
    public Transform rainingmenpos;
    public GameObject rainingmen;

    void Start() {
        rb = GetComponent<Rigidbody>();
        eAudioEm = this.gameObject.GetComponent<EnemyAudioEmission>();
        pubSpeaker = GameObject.FindGameObjectWithTag("GameController");
        push = new Vector3(this.transform.position.x-5, this.transform.position.y, this.transform.position.z);
    }

    void Update() {}

    public bool CheckIfResonanceMatch(AudioEmission.Pitch pPitch, AudioEmission.Pitch ePitch) {
        if(ePitch == pPitch)
        {
            return true;
        }
        return false;
    }

    void OnCollisionStay(Collision collision) {
    }

    /// <summary>
    /// Damage lands at once, the player's isHit stays true for 0.5 seconds, and only then is death
    /// checked.
    /// </summary>
    public IEnumerator PushBack(GameObject player) {
        crComplete = false;
        player.GetComponent<PlayerHealth>().ModifyPlayerHealth(-damage);
        player.GetComponent<AudioEmission>().isHit = true;
        yield return new WaitForSeconds(0.5f);
        player.GetComponent<AudioEmission>().isHit = false;
        player.GetComponent<PlayerHealth>().CheckIfPlayerIsDead();
        crComplete = true;
        
    }
    IEnumerator PushThis() {
        rb.AddForce(transform.forward * pushForce, ForceMode.Impulse);
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// The enemy is destroyed last, after its transform has placed the death object.
    /// </summary>
    public void Kill() {
        if(isKing == true)
        {
            Instantiate(credits, creditsPos.position, creditsPos.rotation);
        }
        Instantiate(deathObject, transform.position, Quaternion.identity);
        pubSpeaker.GetComponent<AudioSource>().Play();
        Destroy(gameObject);
    }
}
