/*
 * Any click here takes the flashlight and hides it; the sound plays again on every click.
 */
using UnityEngine;

public class NightStand : Room
{
    public GameObject Flashlight;

    public override void Click(Vector2 MousePosition)
    {
        Manager.hasFlashlight = true;
        Flashlight.SetActive(false);       
        FindObjectOfType<AudioManager>().Play("Generic");
    }
}
