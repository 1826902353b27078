/*
 * Plays sound effects that other scripts request through static flags. Each Update plays the clip
 * for every raised flag and lowers that flag, ignoring the listener's global volume. Win is never
 * lowered; once its clip starts, the component removes itself instead.
 */
using UnityEngine;

[System.Serializable]
public class SoundFX : MonoBehaviour
{
    public AudioClip PartHitSound;
    public AudioClip PlacePistonSound;
    public AudioClip WinSound;
    [System.NonSerialized]
    public static bool PartHit;
    [System.NonSerialized]
    public static bool PlacePiston;
    [System.NonSerialized]
    public static bool Win;

    public virtual void Start()
    {

        // Clears any Win left over from an earlier scene, since static fields persist across
        // loads.
        Win = false;

    }

    public virtual void Update()
    {

        audio.ignoreListenerVolume = true;
        SoundPlay();

    }

    public virtual void SoundPlay()
    {
        if (PartHit)
        {
            audio.PlayOneShot(PartHitSound);
            PartHit = false;
        }

        if (PlacePiston)
        {
            audio.PlayOneShot(PlacePistonSound);
            PlacePiston = false;
        }

        if (Win)
        {

            audio.PlayOneShot(WinSound);

            Destroy(this);


        }

    }

}
