/*
 * Base class for room views that GameManager opens and closes; subclasses override Click and
 * RightClick.
 */
using UnityEngine;

public class Room : MonoBehaviour
{
    public PlayerLocations Location;
    public GameObject CurrentRoom;
    public GameManager Manager;
    Ray ray;
    public virtual void Start()
    {
        
    }

    public bool CollideWithObject(Vector2 MousePosition, GameObject Obj)
    {
        // A zero-direction raycast tests only the point itself. The result is true only when the
        // first collider found there is Obj itself, so Obj needs its own 2D collider, and any
        // collider above it blocks the hit.
        RaycastHit2D hit = Physics2D.Raycast(MousePosition, Vector2.zero, Mathf.Infinity);
        if (hit == true && hit.collider != null)
        {
            if (hit.collider.gameObject == Obj)
            {
                return true;
            }
        }
        return false;
    }

    public virtual void Update()
    {
        
    }

    public virtual void Click(Vector2 MousePosition)
    {
        switch(Location)
        {
            case PlayerLocations.Closet:
                {
                    FindObjectOfType<AudioManager>().Play("Generic");
                    break;
                }
        }
        Debug.Log("Rooms CLicke");
    }
    public virtual bool RightClick(Vector2 MousePosition)
    {
        // Returning true lets GameManager close the room on a back request.
        return true;
    }

    public void SetParentActive(bool inBool)
    {
        CurrentRoom.SetActive(inBool);
    }

}
