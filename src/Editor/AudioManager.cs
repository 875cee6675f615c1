/*
 * Plays named sounds and can run a callback once a sound's clip length has elapsed. Awake gives
 * every Sound its own AudioSource. Play first stops all non-looping sounds, so a new one-shot cuts
 * off the previous one. If a callback is still pending at that point, it runs at once instead of
 * being dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Inspector settings for one named clip; source and length are filled in by AudioManager.Awake.
/// </summary>
[System.Serializable]
public class Sound
{
    public string name;

    public AudioClip clip;

    [Range(0f, 1f)]
    public float volume;
    [Range(.1f, 3f)]
    public float pitch;
    [TextArea(3, 10)]
    public string text;
    public bool isLooping;

    [HideInInspector]
    public float length;
    [HideInInspector]
    public AudioSource source;
}


public class AudioManager : MonoBehaviour
{
    public Sound[] sounds;
    public TextMesh text;
    /// <summary>
    /// Only one pending callback is tracked, and each DoDelegateAfterSound overwrites these fields.
    /// </summary>
    private Coroutine currentCoroutine;
    private Del currentCoroutineMethod;
    private bool coroutineRunning;
    private bool stoppingNonLooping;

    void Awake()
    {
        coroutineRunning = false;
        stoppingNonLooping = false;
        foreach (Sound s in sounds)
        {
            // Each Sound gets its own AudioSource on this object, so sounds can overlap. length is
            // the clip's own length and does not account for the pitch setting.
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
            s.length = s.clip.length;
            s.source.loop = s.isLooping;

        }
    }
    public void StopAllNonLooping()
    {
        if (stoppingNonLooping) //Edge case for exit game which will delegate after sound, then also stop sounds when game exits.
            return;

        // The flag also blocks re-entry when the callback run below itself calls Play.
        stoppingNonLooping = true;
        foreach (Sound s in sounds)
        {
            if (s.isLooping)
                continue;
            if (coroutineRunning)
            {
                Debug.Log(currentCoroutineMethod);
                currentCoroutineMethod();
                StopCoroutine(currentCoroutine);
                coroutineRunning = false;
            }
            s.source.Stop();
        }
        stoppingNonLooping = false;
    }
    public delegate void Del();
    public void Play(string name)
    {
        StopAllNonLooping();
        Sound s = Array.Find(sounds, sound => sound.name == name);
        if (s != null)
        {
            s.source.Play();
            // Looping sounds leave the caption text unchanged.
            if (!s.isLooping)
            {
                text.text = s.text;
            }
            
        }
        else
        {
            Debug.Log("Sound: " + name + " Not Found");
        }
    }
    public void DoDelegateAfterSound(string name, Del MethodIn)
    {
        // Play runs before the new callback is stored, so StopAllNonLooping fires the earlier
        // pending callback rather than this one.
        Play(name);
        float seconds = Array.Find(sounds, sound => sound.name == name).length;
        currentCoroutineMethod = MethodIn;
        currentCoroutine = StartCoroutine(Wait(seconds, MethodIn));
    }

    IEnumerator Wait(float seconds, Del MethodIn)
    {
        coroutineRunning = true;
        yield return new WaitForSeconds(seconds);
        MethodIn();
        coroutineRunning = false;
    }
}
