/*
 * Closet view. Before the vacuum is held, the first click on the coat box slides three coats 4
 * units left and hides the box; later clicks on the vacuum give it to GameManager.
 */
using UnityEngine;

public class Closet : Room
{
    public GameObject CoatBox;
    public GameObject Coat1;
    public GameObject Coat2;
    public GameObject Coat3;
    public GameObject Vacuum;
    private bool CoatsMoved;
    // Start is called before the first frame update
    public override void Start()
    {
        CoatsMoved = false;
    }

    // Update is called once per frame
    public override void Update()
    {
        
    }

    public override void Click(Vector2 MousePosition)
    {
        if(!Manager.HasVacuum())
        {
            // The vacuum can only be taken after the coats are moved; once it is held, clicks here
            // do nothing.
            if (!CoatsMoved)
            {
                Debug.Log("COATBOX ");
                if (CollideWithObject(MousePosition, CoatBox))
                {
                    Debug.Log("GEDADF");
                    CoatsMoved = true;
                    // Each coat is shifted relative to its current position, so CoatsMoved is what
                    // keeps this from running again.
                    float translationOffset = -4.0f;
                    Coat1.transform.position += new Vector3(translationOffset, 0, 0);
                    Coat2.transform.position += new Vector3(translationOffset, 0, 0);
                    Coat3.transform.position += new Vector3(translationOffset, 0, 0);
                    CoatBox.SetActive(false);
                }
            }
            else
            {
                if (CollideWithObject(MousePosition, Vacuum))
                {
                    Manager.GotVacuum();
                    Vacuum.SetActive(false);
                }
            }
        }
    }
}
