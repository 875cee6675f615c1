/*
 * Dresser view: clicking the photo picks it up, plays a sound and shows a note, and the next click
 * anywhere hides the note.
 */
using UnityEngine;

public class Dresser : Room
{
    public GameObject Photo;
    public GameObject Note;
    private bool ShowNote;
    // Start is called before the first frame update
    public override void Start()
    {
        ShowNote = false;
    }

    // Update is called once per frame
    public override void Update()
    {
        
    }

    public override void Click(Vector2 MousePosition)
    {
        if (ShowNote)
        {
            Note.SetActive(false);
            ShowNote = false;
            return;
        }

        // HasPhoto limits the pickup to once; Poster reveals its key once this flag is set.
        if (!Manager.HasPhoto() && (CollideWithObject(MousePosition, Photo)))
        {
            FindObjectOfType<AudioManager>().Play("Generic");
            Manager.PickupPhoto();
            Photo.SetActive(false);
            ShowNote = true;
            Note.SetActive(true);
        }
    }
}
