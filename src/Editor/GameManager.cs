/*
 * Central game state and room flow. Once the intro is done, Update sends left clicks to the Player
 * while no room is open, and to the open room otherwise. It opens the room whose Location matches
 * where the player has arrived, and closes it when a back request is accepted by that room. Other
 * scripts set and read puzzle progress through its flag methods, while the blackout and win
 * sequences move the camera and hand off to AudioManager callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public bool hasFlashlight = false;
    private bool inBlackout;

    /// <summary>
    /// Set by Back on click and cleared in Update; while it is set, clicks are not passed to the
    /// open room.
    /// </summary>
    [HideInInspector]
    public bool back;
    /// <summary>
    /// True from a failed blackout until BlackoutReset runs; it blocks any new BlackoutEvent in the
    /// meantime.
    /// </summary>
    private bool inDarkness = false;

    private bool mirrorNote;
    private bool hasHairDryer;
    private bool pluggedInHairDryer;
    private bool pluggedInVacuum;
    private bool doorKey;
    private bool solvedKeyPad;
    private bool hasVacuum;
    private bool haveWon;
    public AudioManager AM;
    private bool photo;
    public Player player;
    private Room CurrentRoom;
    public List<Room> Rooms;
    private Vector3 CameraNormalPos;
    private EndGame endGame;
    private delegate void EndGame();

    void Start()
    {
        haveWon = false;
        inBlackout = false;
        mirrorNote = false;
        hasHairDryer = false;
        hasVacuum = false;
        doorKey = false;
        solvedKeyPad = false;
        CurrentRoom = null;
        // Saved so TurnOffLights and TurnOnLights can move the camera to the negated position and
        // back.
        CameraNormalPos = FindObjectOfType<Camera>().gameObject.transform.position;
    }

    void Update()
    {
        if(!FindObjectOfType<Puzzles>().introDone)
        {
            return;
        }

        if(Input.GetMouseButtonDown(0))
        {
            Vector2 MousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Clicks are routed before any room opens below, so a room opened in this frame first
            // receives clicks on the next frame.
            if(CurrentRoom == null)
            {
                player.Click(MousePosition);
            }
            else if(!back)
            {
                CurrentRoom.Click(MousePosition);
            }           
        }

        if(CurrentRoom == null)
        {
            PlayerLocations tempLocation = player.GetLocation();

            if (tempLocation != PlayerLocations.None)
            {

                foreach (Room temp in Rooms)
                {
                    if (temp.Location == tempLocation)
                    {
                        temp.SetParentActive(true);
                        PlayOpenSound(temp.Location);
                        CurrentRoom = temp;
                        break;
                    }
                }
                // If the player arrives somewhere with no matching entry in Rooms, its location is
                // cleared so it is not polled again.
                if (CurrentRoom == null)
                {
                    Debug.Log("Resetting Location");
                    player.ResetLocation();
                }
            }
        }
        // A back request with no open room is dropped; with a room open, that room's RightClick
        // decides whether it closes.
        if (back)
        {
            back = false;
            if (CurrentRoom != null)
            {
                Vector2 MousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if (CurrentRoom.RightClick(MousePosition))
                {
                    CurrentRoom.SetParentActive(false);
                    CurrentRoom = null;
                    Debug.Log("Resetting Location");
                    player.ResetLocation();
                }
            }
        }
        // haveWon stops the win sequence from starting twice from here.
        if(!haveWon)
            CheckWin();
    }

    void PlayOpenSound(PlayerLocations Room)
    {
        switch (Room)
        {
            case PlayerLocations.Poster:
                AM.Play("Poster");
                break;

            case PlayerLocations.BookShelf:
                AM.Play("Bookshelf");
                break;

            case PlayerLocations.Bed:
                return;

            case PlayerLocations.NightStand:
                AM.Play("Nightstand");
                break;

            case PlayerLocations.Vanity:
                AM.Play("Vanity");
                break;

            case PlayerLocations.Closet:
                if(!HasVacuum())
                    AM.Play("Closet");
                break;

            case PlayerLocations.Window:
                AM.Play("Window");
                break;

            case PlayerLocations.Dresser:
                AM.Play("Photo");
                break;

            // The door sound depends on progress: with the key held, the keypad solved and no
            // blackout yet, the unlock-without-blackout sound plays.
            case PlayerLocations.Door:
                if(HasDoorKey() && KeyPadSolved() && !inBlackout)
                {
                    AM.Play("UnlockDoorWithoutBlackout");
                }
                else
                    AM.Play("Mama_Door");
                break;
        }
    }

    public void PickupMirrorNote()
    {
        mirrorNote = true;
    }
    public bool HasMirrorNote()
    {
        return mirrorNote;
    }

    public void GotHairDryer()
    {
        hasHairDryer = true;
    }
    public bool HasHairDryer()
    {
        return hasHairDryer;
    }

    public void VacuumPluggedIn()
    {
        pluggedInVacuum = true;
    }
    public bool HasVacuumBeenPluggedIn()
    {
        return pluggedInVacuum;
    }

    public void DryerPluggedIn()
    {
        pluggedInHairDryer = true;
    }
    public bool HasHairDryerBeenPluggedIn()
    {
        return pluggedInHairDryer;
    }

    public void GotVacuum()
    {
        hasVacuum = true;
    }
    public bool HasVacuum()
    {
        return hasVacuum;
    }
    public void PickupDoorKey()
    {
        doorKey = true;
    }
    public bool HasDoorKey()
    {
        return doorKey;
    }
    public void SolveKeyPad()
    {
        solvedKeyPad = true;
    }
    public bool KeyPadSolved()
    {
        return solvedKeyPad;
    }
    public void PickupPhoto()
    {
        photo = true;
    }
    public bool HasPhoto()
    {
        return photo;
    }

    public void TurnOffLights()
    {
        // Moves the camera to the negated normal position, e.g. (0,0,-10) becomes (0,0,10);
        // TurnOnLights restores it.
        FindObjectOfType<Camera>().gameObject.transform.position = -CameraNormalPos;
    }

    public void TurnOnLights()
    {
        FindObjectOfType<Camera>().gameObject.transform.position = CameraNormalPos;
    }

    public void CheckWin()
    {
        // A win needs the door key, a solved keypad, an active blackout and the player at the
        // door.
        if(HasDoorKey() && KeyPadSolved() && inBlackout && player.GetLocation() == PlayerLocations.Door)
        {
            Debug.Log("YOU WIN");
            TurnOffLights();
            // After the end clip finishes, Reset loads the landing scene.
            AM.DoDelegateAfterSound("Mama_End", Reset);
            haveWon = true;
        }
    }

    public void ToggleBlackout()
    {
        // Negates the camera's current position, unlike the fixed targets used by TurnOffLights
        // and TurnOnLights.
        FindObjectOfType<Camera>().gameObject.transform.position = -FindObjectOfType<Camera>().gameObject.transform.position;
    }

    public void Reset()
    {
        // Requires a LandingManager on this same object.
        gameObject.GetComponent<LandingManager>().Play("Landing Scene");
        
    }

    /// <summary>
    /// Three outcomes. With the flashlight, key and keypad, the blackout becomes active and stays.
    /// With only the flashlight, the blackout clip plays and then fails. Without the flashlight,
    /// the lights also go off until the clip ends. Vanity calls this on each click once both
    /// appliances are plugged in, so a failed blackout can be retried.
    /// </summary>
    public void BlackoutEvent()
    {
        if(inDarkness)
        {
            return;
        }
        if(hasFlashlight && HasDoorKey() && KeyPadSolved())
        {
            FindObjectOfType<AudioManager>().Play("Mama_Blackout");
            inBlackout = true;
            return;
        }
        else if(hasFlashlight)
        {
            FindObjectOfType<AudioManager>().DoDelegateAfterSound("Mama_Blackout", BlackoutReset);
            return;
        }
        // inDarkness is set before the callback is scheduled, so repeat calls during the clip
        // return early.
        inDarkness = true;
        TurnOffLights();
        FindObjectOfType<AudioManager>().DoDelegateAfterSound("Mama_Blackout", BlackoutReset);
    }

    public void BlackoutReset()
    {
        TurnOnLights();
        inDarkness = false;
        FindObjectOfType<AudioManager>().Play("Blackout Fail");
    }
}
