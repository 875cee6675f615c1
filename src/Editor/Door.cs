/*
 * Door view with a lock and a four-digit keypad. Update turns the lock once the door key is held
 * and shows the digits typed so far. Click records button presses and, after four digits, checks
 * them against two accepted orders, then clears the entry. A solved keypad is recorded in
 * GameManager, and every click also asks GameManager to check for a win.
 */
using System.Collections.Generic;
using UnityEngine;

public class Door : Room
{
    public GameObject Lock;
    public GameObject Display;
    private TextMesh DisplayText;
    private bool KeyTurned;
    public List<KeyPadButton> Keys;
    private int[] Sequence;
    private int[] Sequence2;
    /// <summary>
    /// Inside this class, Input names this field, not UnityEngine.Input.
    /// </summary>
    private int[] Input;
    private int currentSequenceNum;

    // Start is called before the first frame update
    public override void Start()
    {
        KeyTurned = false;
        Sequence = new int[] { 2, 1, 7, 1 };
        Sequence2 = new int[] { 2, 7, 1, 1 };
        Input = new int[] { 0, 0, 0, 0 };
        currentSequenceNum = 0;
        DisplayText = Display.GetComponent<TextMesh>();
    }

    // Update is called once per frame
    public override void Update()
    {
        // KeyTurned makes the sound and the 90-degree z turn happen only once.
        if(!KeyTurned && Manager.HasDoorKey())
        {
            FindObjectOfType<AudioManager>().Play("Unlock Door");
            KeyTurned = true;
            Lock.transform.eulerAngles = new Vector3(Lock.transform.eulerAngles.x, Lock.transform.eulerAngles.y, 90.00f);
        }
        if(Manager.KeyPadSolved())
        {
            DisplayText.text = "UNLK";
        }
        else
        {
            if(currentSequenceNum >= 0)
            {
                string temp = string.Empty;
                // Shows only the digits typed so far; for example, pressing 2 then 7 displays 27.
                for(int i = 0; i < currentSequenceNum; ++i)
                {
                    temp += Input[i];
                }
                DisplayText.text = temp;
            }
            else
            {
                DisplayText.text = string.Empty;
            }
        }
    }

    public override void Click(Vector2 MousePosition)
    {
        if(!Manager.KeyPadSolved())
        {
           foreach(KeyPadButton tempKeyPadButton in Keys)
            {
                // Only the collider under the point can match, so one click adds at most one
                // digit, and Input cannot overflow before the reset below.
                if(CollideWithObject(MousePosition, tempKeyPadButton.GetGO()))
                {
                    FindObjectOfType<AudioManager>().Play("Beep");
                    Input[currentSequenceNum] = tempKeyPadButton.KeyCode;
                    currentSequenceNum++;
                }
            }
            if(currentSequenceNum >= Sequence.Length)
            {
          
                if(ArrayEqual())
                {
                    Manager.SolveKeyPad();
                    if(Manager.HasDoorKey())
                    {
                        FindObjectOfType<AudioManager>().Play("UnlockDoorWithoutBlackout");
                    }
                }
                // The entry is cleared whether or not it matched, so a wrong code simply starts
                // over.
                currentSequenceNum = 0;
               
                Input = new int[] { 0, 0, 0, 0 };
            }
        }
        Manager.CheckWin();
    }

    /// <summary>
    /// Returns true if Input matches Sequence or Sequence2 element by element. Example: 2,7,1,1
    /// fails the first check and passes the second.
    /// </summary>
    public bool ArrayEqual()
    {
        bool temp = true;
        for(int i = 0; i < Sequence.Length; ++i)
        {
            if(Input[i] != Sequence[i])
            {
                temp = false;
            }
        }
        if(!temp)
        {
            temp = true;
            for (int i = 0; i < Sequence2.Length; ++i)
            {
                if (Input[i] != Sequence2[i])
                {
                    temp = false;
                }
            }
        }
        return temp;
    }

}
