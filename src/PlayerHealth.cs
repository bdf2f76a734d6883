using UnityEngine;

/// <summary>
/// The player's health, kept within 0 and maxHealth, and the point the player respawns at.
/// </summary>
public class PlayerHealth : MonoBehaviour
{
    public float maxHealth = 100;
    private float health;

    //Set by tuning forks; the start position until one is reached
    public Vector3 lastCheckpointReached;

    void Start()
    {
        health = maxHealth;
        lastCheckpointReached = transform.position;
    }

    public void ModifyPlayerHealth(float amount)
    {
        health = Mathf.Clamp(health + amount, 0, maxHealth);
    }

    public void RegenPlayerHealth(float rate)
    {
        ModifyPlayerHealth(rate * Time.deltaTime);
    }

    public float GetPlayerHealth()
    {
        return health;
    }

    public float GetMaxPlayerHealth()
    {
        return maxHealth;
    }

    public void CheckIfPlayerIsDead()
    {
        if (health <= 0)
        {
            transform.position = lastCheckpointReached;
            health = maxHealth;
        }
    }
}
