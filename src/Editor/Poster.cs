/*
 * Word-search poster. Each click is passed to every unsolved Solution, and finding a word clears
 * the partial selections of all words. A click after which no word is left unsolved plays the
 * all-found sound. The key appears once the photo is held.
 */
using System.Collections.Generic;
using UnityEngine;

public class Poster : Room
{
    public GameObject Key;
    private bool KeyShown;
    public List<Solution> Solutions;
    // Start is called before the first frame update
    public override void Start()
    {
        KeyShown = false;
    }

    // Update is called once per frame
    public override void Update()
    {
        if (!KeyShown && Manager.HasPhoto())
        {
            Key.SetActive(true);
            KeyShown = true;
        }
    }
    public override void Click(Vector2 MousePosition)
    {
        bool noWord = true;
        foreach (Solution temp in Solutions)
        {
            if(!temp.isSolved())
            {
                temp.Click(MousePosition);
                if(temp.isSolved())
                {
                    foreach(Solution temp2 in Solutions)
                    {
                        temp2.Reset();
                    }
                }
                else
                {
                    noWord = false;
                }
            }
        }
        // noWord stays true only when every Solution is solved by the end of this click, so the
        // sound repeats on each click after the last word is found.
        if(noWord)
        {
            FindObjectOfType<AudioManager>().Play("FoundAllInWordSearch");
        }
    }
}
