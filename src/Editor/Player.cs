/*
 * Click-to-walk player. Click picks the furniture under the point as the walk target, and
 * FixedUpdate moves toward it. Only on arrival is the location published for GameManager to poll.
 */
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
    private float speed = 6f;
    private Vector2 targetPos;
    private PlayerLocations PositionAt;
    public List<Furniture> FurniturePieces;
    private PlayerLocations FoundObject;

    private void Start()
    {
        targetPos = transform.position;
        PositionAt = PlayerLocations.None;
        FoundObject = PlayerLocations.None;
    }

    /// <summary>
    /// Clears the location without changing the target, so the player stays where it is until the
    /// next click.
    /// </summary>
    public void ResetLocation()
    {
        FoundObject = PlayerLocations.None;
        PositionAt = PlayerLocations.None;
    }

    public PlayerLocations GetLocation()
    {
        return PositionAt;
    }


    public void Click(Vector2 MousePos)
    {
        foreach(Furniture temp in FurniturePieces)
        {
            if(temp != null)
            {
                if (temp.Collides(MousePos))
                {
                    targetPos = temp.getTargetLocation();
                    // If pieces overlap, the last matching one in the list wins.
                    FoundObject = temp.Location;
                    Debug.Log(FoundObject);
                }
            }
            else
            {
                Debug.Log("Furniture Null");
            }
        }
        
    }

    private void FixedUpdate()
    {
        if ((Vector2)transform.position != targetPos)
        {
            // Time.deltaTime inside FixedUpdate is the fixed step, so with the default 0.02 s the
            // player moves 0.12 units per step.
            transform.position = Vector2.MoveTowards(transform.position, targetPos, speed * Time.deltaTime);
            return;
        }
        PositionAt = FoundObject;
    }
}
