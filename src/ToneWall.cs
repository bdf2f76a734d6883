/*
 * Keeps a wall's material and audio pitch in step with one current pitch value. Start caches the
 * renderer, the wall's own AudioSource and the AudioSource on the object tagged GameController,
 * and can swap in an inspector-chosen starting pitch. Each frame, Update turns the current pitch
 * into a material and a playback pitch, so changeTone only sets the pitch and the look and sound
 * follow on the next frame. Other code can compare pitches, read or raise the shift counter, and
 * call Kill to swap the wall for the Glass object.
 */
using UnityEngine;

public class ToneWall : MonoBehaviour
{
    [Header("Renderer")]
    [SerializeField]
    public Renderer rend;
    public Material C_mat;
    public Material D_mat;
    public Material F_mat;
    public Material G_mat;
    public GameObject Glass;

    public bool overridePitch;
    public AudioEmission.Pitch setOverridePitch;

    [Header("Pitch Values")]
    [SerializeField]
    public float CPitch = 1.0f;
    public float DPitch = 1.0f;
    public float FPitch = 1.0f;
    public float GPitch = 1.0f;
    private float srcPitch = 1.0f;

    [Header("Shift Variables")]
    [SerializeField]
    public bool canShift;
    private int ammountHasShifted;
    public int ammountCanShift = 4;

    private Tone currTone;
    private AudioEmission.Pitch currPitch;
    public enum Tone
    {
        C,
        D,
        F,
        G
    }
    private AudioSource src;
    private AudioSource pubSpeaker;

    void Start()
    {
        rend = GetComponent<Renderer>();
        src = GetComponent<AudioSource>();
        // The GameController lookup runs once here, so a tagged object with an AudioSource must
        // exist at Start for Kill to play it later.
        pubSpeaker = GameObject.FindGameObjectWithTag("GameController").GetComponent<AudioSource>();

        // This C material holds only until the first Update, which sets whichever material matches
        // currPitch.
        changeRenderMat(C_mat);

        if (overridePitch)
        {
            currPitch = setOverridePitch;
        }

    }

    void Update()
    {
        SwitchPitchMaterial();
        SwitchPitchTone();

        // If currPitch matches none of the four cases, srcPitch keeps its last value and the
        // source keeps its last pitch.
        src.pitch = srcPitch;
    }

    public void changeRenderMat(Material newMat)
    {
        rend.material = newMat;
    }

    /// <summary>
    /// Maps a shift count to a pitch: 0 gives C, 1 gives D, 2 gives F, 3 gives G. Any other count,
    /// such as 4 or -1, leaves currPitch as it was.
    /// </summary>
    public void changeTone(int timesShifted)
    {
        if (timesShifted == 0)
        {
            currPitch = AudioEmission.Pitch.C;
        }
        else if (timesShifted == 1)
        {
            currPitch = AudioEmission.Pitch.D;
        }
        else if (timesShifted == 2)
        {
            currPitch = AudioEmission.Pitch.F;
        }
        else if (timesShifted == 3)
        {
            currPitch = AudioEmission.Pitch.G;
        }
    }

    public void IncrementTimesShifted()
    {
        ammountHasShifted++;
    }

    public void SwitchPitchMaterial()
    {
        switch (currPitch)
        {
            case AudioEmission.Pitch.C:
                changeRenderMat(C_mat);
                break;
            case AudioEmission.Pitch.D:
                changeRenderMat(D_mat);
                break;
            case AudioEmission.Pitch.F:
                changeRenderMat(F_mat);
                break;
            case AudioEmission.Pitch.G:
                changeRenderMat(G_mat);
                break;
        }
    }

    public bool ComparePitch(AudioEmission.Pitch pP)
    {
        if (pP == currPitch)
            return true;
        else
            return false;
    }

    public int GetTimesShifted()
    {
        return ammountHasShifted;
    }

    public void SwitchPitchTone()
    {
        switch (currPitch)
        {
            case AudioEmission.Pitch.C:
                srcPitch = CPitch;
                break;
            case AudioEmission.Pitch.D:
                srcPitch = DPitch;
                break;
            case AudioEmission.Pitch.F:
                srcPitch = FPitch;
                break;
            case AudioEmission.Pitch.G:
                srcPitch = GPitch;
                break;
        }
    }

    public void Kill()
    {
        // Glass is spawned at the wall's position with no rotation before the wall is destroyed.
        Instantiate(Glass, transform.position, Quaternion.identity);
        pubSpeaker.Play();
        Destroy(this.gameObject);
    }
}
