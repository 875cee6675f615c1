/*
 * Clickable furniture. Start computes an axis-aligned rectangle from the sprite's size, centred on
 * the transform. Collides tests a point against it with the edges included, and Player walks to
 * PlayerTarget.
 */
using UnityEngine;

public class Furniture : MonoBehaviour
{
    private float Left;
    private float Right;
    private float Top;
    private float Bottom;
    public PlayerLocations Location;
    public Vector2 PlayerTarget;

    private void Start()
    {
        SpriteRenderer tempSprite = GetComponent<SpriteRenderer>();
        Bounds tempBounds = tempSprite.bounds;
        // Computed once in Start. Example: position (2,1) with size (4,2) gives Left 0, Right 4,
        // Bottom 0, Top 2.
        Left = transform.position.x - (tempBounds.size.x / 2.0f);
        Bottom = transform.position.y - (tempBounds.size.y / 2.0f);
        Right = Left + tempBounds.size.x;
        Top = Bottom + tempBounds.size.y;
        // Needs a child named GameObject; its position is where the player stops.
        PlayerTarget = transform.Find("GameObject").position;
    }

    void Update()
    {
        
    }

    public bool Collides(Vector2 MousePoint)
    {
        if(MousePoint.x >= Left && MousePoint.x <= Right && MousePoint.y >= Bottom && MousePoint.y <= Top)
        {
            return true;
        }
        return false;
    }

   
    public Vector2 getTargetLocation()
    {
        return PlayerTarget;
    }
}
