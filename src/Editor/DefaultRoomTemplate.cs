using UnityEngine;

public class DefaultRoomTemplate : Room
{
    // Start is called before the first frame update
    public override void Start()
    {
        
    }

    // Update is called once per frame
    public override void Update()
    {
        
    }
    public override bool RightClick(Vector2 MousePosition)
    {
        // true lets a back press close this room.
        return true;
    }
    public override void Click(Vector2 MousePosition)
    {
        Debug.Log("Room override Click");
    }
}
