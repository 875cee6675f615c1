using UnityEngine;

public class ComputerRoom : Room
{
    public GameObject DialogText;
    // Start is called before the first frame update
    public override void Start()
    {

    }

    // Update is called once per frame
    public override void Update()
    {
        // Hidden again every frame, so the dialog shows only in the frame RightClick runs.
        DialogText.SetActive(false);
    }
    public override bool RightClick(Vector2 MousePosition)
    {
        DialogText.SetActive(true);
        // Returning true still lets GameManager close the room.
        return true;
    }
    public override void Click(Vector2 MousePosition)
    {
        
    }
}
