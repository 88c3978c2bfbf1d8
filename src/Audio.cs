using UnityEngine;

/// <summary>
/// Plays the game's clips by name through one AudioSource, unless sound is off.
/// </summary>
public class Audio : MonoBehaviour
{
    public static Audio instance;

    public AudioSource source;
    public AudioClip[] clips;
    public bool soundOn = true;

    void Awake()
    {
        instance = this;
    }

    public void playName(string clipName)
    {
        if (!soundOn)
        {
            return;
        }
        foreach (AudioClip clip in clips)
        {
            if (clip.name == clipName)
            {
                source.PlayOneShot(clip);
            }
        }
    }
}
