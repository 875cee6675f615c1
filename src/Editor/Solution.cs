/*
 * One word in the word search, found by clicking its two end markers; Circle is then shown and
 * Solved stays true. The markers stay hidden except during Click, which shows them just long
 * enough for the raycast to hit them.
 */
using UnityEngine;

public class Solution : MonoBehaviour
{
    public GameObject EndA;
    public GameObject EndB;
    public GameObject Circle;
    private bool EndASelected;
    private bool EndBSelected;
    private bool Solved;
    // Start is called before the first frame update
    void Start()
    {
        EndA.SetActive(false);
        EndB.SetActive(false);
        EndASelected = false;
        EndBSelected = false;
        Solved = false;
        Circle.SetActive(false);
    }
    public void Click(Vector2 MousePosition)
    {
        EndA.SetActive(true);
        EndB.SetActive(true);
        RaycastHit2D hit = Physics2D.Raycast(MousePosition, Vector2.zero, Mathf.Infinity);
        if(!Solved)
        {
            if (hit == true && hit.collider != null)
            {
                GameObject temp = hit.collider.gameObject;
                if (temp == EndA)
                {
                    EndASelected = true;
                }
                else if (temp == EndB)
                {
                    EndBSelected = true;
                }
                else
                {
                    // Hitting any other collider drops both selections; a click on empty space
                    // keeps them.
                    Reset();
                }
            }
        }
        
        if(!Solved && EndASelected && EndBSelected)
        {
            Solved = true;
            Circle.SetActive(true);
        }
        EndA.SetActive(false);
        EndB.SetActive(false);
    }

    public bool isSolved()
    {
        return Solved;
    }

    /// <summary>
    /// Clears the selections only; Solved is left unchanged.
    /// </summary>
    public void Reset()
    {
        EndASelected = false;
        EndBSelected = false;
    }
}
