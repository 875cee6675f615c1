/*
 * Starts the music and holds play until the intro ends. With TriggerIntro set, the mother's intro
 * clip plays and DeactivateMom runs when it ends; otherwise DeactivateMom runs at once.
 * GameManager ignores input until introDone is true.
 */
using UnityEngine;

public class Puzzles : MonoBehaviour
{
    private delegate void MomDelegate();
    public GameObject Mom;
    [HideInInspector]
    public bool introDone;
    private MomDelegate momDelegate;
    public bool TriggerIntro = true;
     

    void Start()
    {
        introDone = false;
        FindObjectOfType<AudioManager>().Play("Haunted Mansion Music");
        if (TriggerIntro)
        {
            FindObjectOfType<AudioManager>().DoDelegateAfterSound("Mama_Intro", DeactivateMom);
        }
        else
        {
            DeactivateMom();
            introDone = true;
        }
    }

    void DeactivateMom()
    {
        introDone = true;
        Mom.SetActive(false);
        FindObjectOfType<AudioManager>().Play("CloseDoor");
    }
}
