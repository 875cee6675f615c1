/*
 * One book in the shelf puzzle. FlipDown shows its Solved child and hides its Inner Border child,
 * FlipUp does the reverse, and flipped records which state the book is in for BookShelf.
 */
using UnityEngine;

public class Book : MonoBehaviour
{
    public int BookNum;
    private GameObject InnerBorder;
    private GameObject Solved;
    private bool flipped;

    // Start is called before the first frame update
    void Start()
    {
        // Both children must exist under these exact names, or Find returns null and this line
        // throws.
        Solved = gameObject.transform.Find("Solved").gameObject;
        InnerBorder = gameObject.transform.Find("Inner Border").gameObject;
        flipped = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public bool Flipped()
    {
        return flipped;
    }
    public void FlipDown()
    {
        Solved.SetActive(true);
        InnerBorder.SetActive(false);
        flipped = true;
    }
    public void FlipUp()
    {
        Solved.SetActive(false);
        InnerBorder.SetActive(true);
        flipped = false;
    }
    public GameObject GetGO()
    {
        return gameObject;
    }
}
