/*
 * Vanity view driving the blackout chain. The hair dryer is picked up and plugged into the outlet,
 * then the vacuum is plugged in once it is held. With both plugged in, each click calls
 * GameManager.BlackoutEvent. The post-it is handled on the same click, apart from this chain.
 */
using UnityEngine;

public class Vanity : Room
{
    public GameObject PostItNote;
    private bool noteVisible;
    public GameObject FullSizeNote;
    public GameObject HairDryer;
    public GameObject Outlet;
    public GameObject PluggedInHairDryer;
    public GameObject PluggedInVacuum;
    public override void Click(Vector2 MousePosition)
    {
        // While the full note is shown, a click only hides it.
        if (noteVisible)
        {
            FullSizeNote.SetActive(false);
            noteVisible = false;
            return;
        }
        
        if(!Manager.HasHairDryer())
        {
            if(CollideWithObject(MousePosition, HairDryer))
            {
                FindObjectOfType<AudioManager>().Play("PickUpHairDryer");
                Manager.GotHairDryer();
                HairDryer.SetActive(false);
            }
        }
        else if(!Manager.HasHairDryerBeenPluggedIn())
        {
            if(CollideWithObject(MousePosition, Outlet))
            {
                Manager.DryerPluggedIn();
                PluggedInHairDryer.SetActive(true);
            }
        }
        else if(!Manager.HasVacuumBeenPluggedIn() && Manager.HasVacuum())
        {
            if (CollideWithObject(MousePosition, Outlet))
            {
                Manager.VacuumPluggedIn();
                PluggedInVacuum.SetActive(true);
            }
        }
        // Checked after the plugging steps, so the click that plugs in the vacuum also starts the
        // blackout.
        if(Manager.HasVacuumBeenPluggedIn() && Manager.HasHairDryerBeenPluggedIn())
        {
            Manager.BlackoutEvent();
        }
        if(!Manager.HasMirrorNote() && CollideWithObject(MousePosition,PostItNote))
        {
            Manager.PickupMirrorNote();
            PostItNote.SetActive(false);
            noteVisible = true;
            FullSizeNote.SetActive(true);
        }


    }
}
