/*
 * Plays one of five inspector-assigned clips through one AudioSource on the same GameObject; each
 * public method swaps that source's clip and calls Play, so a new call cuts off whatever was
 * playing.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{
    AudioSource audioSource;
    public AudioClip soundOne;
    public AudioClip soundTwo;
    public AudioClip soundThree;
    public AudioClip soundFour;
    public AudioClip soundFive;
    // Start is called before the first frame update
    void Start()
    {
        // Looked up once here; every Play method reuses this cached source, so Start must run
        // before any of them.
        audioSource = GetComponent<AudioSource>();
    }
    public void PlaySoundOne()
    {
        audioSource.clip = soundOne;
        audioSource.Play();
    }
    public void PlaySoundTwo()
    {
        audioSource.clip = soundTwo;
        audioSource.Play();
    }
    public void PlaySoundThree()
    {
        audioSource.clip = soundThree;
        audioSource.Play();
    }
    public void PlaySoundFour()
    {
        audioSource.clip = soundFour;
        audioSource.Play();
    }
    public void PlaySoundFive()
    {
        audioSource.clip = soundFive;
        audioSource.Play();
    }
}
