using UnityEngine;

public class AudioEmission : MonoBehaviour
{
    public enum Pitch
    {
        C,
        D,
        F,
        G
    }

    //Set while an enemy's hit is shown
    public bool isHit = false;
}
