/*
 * Book-order puzzle: clicks on books must follow Sequence, and each correct book is flipped down.
 * A wrong book flips every book back and restarts the order. Completing the order once drops the
 * door key, which stays visible until the next click. A post-it appears once the mirror note is
 * held.
 */
using System.Collections.Generic;
using UnityEngine;

public class BookShelf : Room
{
    public List<Book> Books;
    public GameObject Key;
    private bool ShowKey;
    private int currentSequenceNum;
    public int[] Sequence;
    public GameObject Display;
    private TextMesh DisplayText;
    public GameObject PostItNote;
    private bool PostItVisible;

    public override void Start()
    {
        currentSequenceNum = 0;
        // Replaces any Inspector value for Sequence.
        Sequence = new int[] { 1, 10, 5, 4, 7 };
        DisplayText = Display.GetComponent<TextMesh>();
        PostItVisible = false;
        PostItNote.SetActive(false);

    }

    // Update is called once per frame
    public override void Update()
    {
        if(!PostItVisible && Manager.HasMirrorNote())
        {
            PostItVisible = true;
            PostItNote.SetActive(true);
        }
    }

    public override void Click(Vector2 MousePosition)
    {
        // While the key is shown, a click only hides it.
        if(ShowKey)
        {
            Key.SetActive(false);
            ShowKey = false;
            return;
        }
        if (currentSequenceNum < Sequence.Length)
        {
            foreach (Book temp in Books)
            {
                if (CollideWithObject(MousePosition, temp.GetGO()))
                {
                    Debug.Log(temp.BookNum);
                    if (temp.BookNum == Sequence[currentSequenceNum])
                    {
                        temp.FlipDown();
                        currentSequenceNum++;
                    }
                    else
                    {
                        // Example: with books 1 and 10 flipped, clicking book 4 flips both back,
                        // and the next click must be book 1 again.
                        ResetBooks();
                        currentSequenceNum = 0;
                    }
                    break;
                }
            }
        }
        // The HasDoorKey check makes the key drop happen only once. After completion, later clicks
        // no longer touch the books.
        if(currentSequenceNum >= Sequence.Length && !Manager.HasDoorKey())
        {
            FindObjectOfType<AudioManager>().Play("KeyDrop");
            ShowKey = true;
            Manager.PickupDoorKey();
            Key.SetActive(true);
        }
        Debug.Log(currentSequenceNum);
    }

    void ResetBooks()
    {
        foreach (Book temp in Books)
        {
            if (temp.Flipped())
            {
                temp.FlipUp();
            }
        }
    }
}
