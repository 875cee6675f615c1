using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's bedroom as a player would, and checks what is seen and heard.
public class BedroomTests
{
    private readonly StringWriter console = new StringWriter();
    private int read;

    public BedroomTests()
    {
        Console.SetOut(console);
        Bedroom.Build();
    }

    private static GameManager Manager
    {
        get { return UnityEngine.Object.FindObjectOfType<GameManager>(); }
    }

    // What was printed since the last call.
    private string Next()
    {
        string all = console.ToString();
        string next = all.Substring(read);
        read = all.Length;
        return next;
    }

    private static bool Shown(string name)
    {
        return Bedroom.Find(name).activeSelf;
    }

    private static void EndIntro()
    {
        Bedroom.Wait(2.1f);
    }

    private static void Open(string furniture)
    {
        Bedroom.Click(furniture);
        Bedroom.Wait(2);
    }

    private static void Click(params string[] names)
    {
        foreach (string name in names)
        {
            Bedroom.Click(name);
        }
    }

    [Fact]
    public void IntroPlaysBeforeClicksCount()
    {
        Bedroom.Click("Bed");
        Bedroom.Wait(1);
        Assert.True(Shown("Mom"));
        Bedroom.Wait(1.1f);
        Assert.False(Shown("Mom"));
        Assert.False(Shown("Bed Close-up"));
        Assert.Matches("sound: Haunted Mansion Music\nsound: Mama_Intro\n(.|\n)*sound: CloseDoor", Next());
        Open("Bed");
        Assert.True(Shown("Bed Close-up"));

        Bedroom.Build();
        Bedroom.Find("Puzzles").GetComponent<Puzzles>().TriggerIntro = false;
        Bedroom.Wait(Bedroom.Step);
        Assert.False(Shown("Mom"));
    }

    [Fact]
    public void ClickOnFurnitureWalksThereAndOpensItsCloseUp()
    {
        EndIntro();
        string[] places = { "BookShelf", "Bed", "NightStand", "Poster", "Window", "Vanity", "Closet", "Door", "Dresser" };
        string[] sounds = { "Bookshelf", null, "Nightstand", "Poster", "Window", "Vanity", "Closet", "Mama_Door", "Photo" };
        for (int i = 0; i < places.Length; ++i)
        {
            Next();
            Open(places[i]);
            Assert.True(Shown(places[i] + " Close-up"));
            Assert.Equal((Vector2)Bedroom.Find(places[i]).transform.Find("GameObject").position, (Vector2)Bedroom.Find("Player").transform.position);
            Assert.Equal(sounds[i] != null, Next().Contains("sound: " + sounds[i] + "\n"));
            Bedroom.Click("Back");
        }
    }

    [Fact]
    public void BackLeavesTheCloseUp()
    {
        EndIntro();
        Open("Computer");
        Bedroom.Click("Back");
        Assert.False(Shown("Computer Close-up"));
        Assert.True(Shown("Computer Dialog"));
        Open("Window");
        Click("Window", "Back");
        Open("Bed");
        Bedroom.Click("Bed");
        Assert.Contains("Room override Click\nResetting Location\nWindow Close-up: hidden\nBed\nBed Close-up: shown\nRooms CLicke", Next());
    }

    [Fact]
    public void BooksInOrderDropTheKeyAndAWrongBookStartsAgain()
    {
        EndIntro();
        Open("BookShelf");
        Assert.False(Shown("Shelf Post-it"));
        Click("Book 1", "Book 10", "Book 3");
        Assert.False(Bedroom.Find("Book 1").GetComponent<Book>().Flipped());
        Click("Book 5", "Book 4", "Book 7");
        Assert.False(Manager.HasDoorKey());
        Click("Book 1", "Book 10", "Book 5", "Book 4");
        Assert.False(Manager.HasDoorKey());
        Next();
        Bedroom.Click("Book 7");
        Assert.Contains("sound: KeyDrop", Next());
        Assert.True(Manager.HasDoorKey());
        Assert.True(Shown("Door Key"));
        Bedroom.Click("Book 2");
        Assert.False(Shown("Door Key"));
        Manager.PickupMirrorNote();
        Bedroom.Wait(Bedroom.Step);
        Assert.True(Shown("Shelf Post-it"));
    }

    [Fact]
    public void BothEndsCircleAWordAndAllWordsAreFound()
    {
        EndIntro();
        Open("Poster");
        Click("Word1 Start", "Letter", "Word1 End");
        Assert.False(Shown("Word1 Circle"));
        Click("Word1 Start", "Word2 End");
        Assert.True(Shown("Word1 Circle"));
        Assert.DoesNotContain("FoundAllInWordSearch", Next());
        Bedroom.Click("Word2 Start");
        Assert.Contains("sound: FoundAllInWordSearch", Next());
        Assert.False(Shown("Poster Key"));
        Manager.PickupPhoto();
        Bedroom.Wait(Bedroom.Step);
        Assert.True(Shown("Poster Key"));
    }

    [Fact]
    public void DresserPhotoIsTakenAndItsNoteShown()
    {
        EndIntro();
        Open("Dresser");
        Next();
        Bedroom.Click("Photo");
        Assert.Contains("sound: Generic", Next());
        Assert.True(Manager.HasPhoto());
        Assert.False(Shown("Photo"));
        Assert.True(Shown("Note"));
        Bedroom.Click("Note");
        Assert.False(Shown("Note"));
    }

    [Fact]
    public void NightstandGivesTheFlashlight()
    {
        EndIntro();
        Open("NightStand");
        Next();
        Bedroom.Click("Flashlight");
        Assert.Contains("sound: Generic", Next());
        Assert.True(Manager.hasFlashlight);
        Assert.False(Shown("Flashlight"));
    }

    [Fact]
    public void ClosetCoatsMoveForTheVacuumAndItsSoundStops()
    {
        EndIntro();
        Open("Closet");
        float coatBefore = Bedroom.Find("Coat 1").transform.position.x;
        Click("Vacuum", "Coat Box");
        Assert.False(Manager.HasVacuum());
        Assert.False(Shown("Coat Box"));
        Assert.Equal(coatBefore - 4, Bedroom.Find("Coat 1").transform.position.x);
        Click("Vacuum", "Back");
        Assert.True(Manager.HasVacuum());
        Assert.False(Shown("Vacuum"));
        Next();
        Open("Closet");
        Assert.DoesNotContain("sound: Closet", Next());
    }

    [Fact]
    public void VanityDryerAndVacuumPlugInAndBringTheBlackout()
    {
        EndIntro();
        Open("Vanity");
        Click("Outlet", "Hair Dryer");
        Assert.False(Shown("Plugged Hair Dryer"));
        Assert.Contains("sound: PickUpHairDryer", Next());
        Click("Outlet", "Mirror Post-it");
        Assert.True(Shown("Plugged Hair Dryer"));
        Assert.True(Manager.HasMirrorNote());
        Assert.True(Shown("Mirror Note"));
        Bedroom.Click("Mirror Note");
        Assert.False(Shown("Mirror Note"));
        Manager.GotVacuum();
        Assert.DoesNotContain("Mama_Blackout", Next());
        Bedroom.Click("Outlet");
        Assert.True(Shown("Plugged Vacuum"));
        Assert.Contains("sound: Mama_Blackout", Next());
    }

    [Fact]
    public void BlackoutWithoutFlashlightTurnsTheLightsOffAndBack()
    {
        EndIntro();
        Next();
        Manager.BlackoutEvent();
        Bedroom.Wait(Bedroom.Step);
        Assert.Equal("sound: Mama_Blackout\nMain Camera: sees nothing\nSubtitles: Mama_Blackout\n", Next());
        Bedroom.Wait(2);
        Assert.Matches("sound: Blackout Fail\n(.|\n)*Main Camera: sees the room", Next());
        Manager.ToggleBlackout();
        Bedroom.Wait(Bedroom.Step);
        Assert.Equal("Main Camera: sees nothing\n", Next());
    }

    [Fact]
    public void BlackoutWithFlashlightHoldsOnlyWithKeyAndCode()
    {
        EndIntro();
        Manager.hasFlashlight = true;
        Next();
        Manager.BlackoutEvent();
        Bedroom.Wait(2.1f);
        string heard = Next();
        Assert.Matches("sound: Mama_Blackout(.|\n)*sound: Blackout Fail", heard);
        Assert.DoesNotContain("Main Camera", heard);
        Manager.PickupDoorKey();
        Manager.SolveKeyPad();
        Manager.BlackoutEvent();
        Bedroom.Wait(2.1f);
        heard = Next();
        Assert.Contains("sound: Mama_Blackout", heard);
        Assert.DoesNotContain("Blackout Fail", heard);
    }

    [Fact]
    public void DoorKeyTurnsTheLockAndTheCodeUnlocksTheKeypad()
    {
        EndIntro();
        Manager.PickupDoorKey();
        Open("Door");
        Assert.Contains("sound: Unlock Door", Next());
        Assert.Equal(90f, Bedroom.Find("Lock").transform.eulerAngles.z);
        Click("Button 2", "Button 1", "Button 7");
        Assert.Equal("sound: Beep\nSubtitles: Beep\nKeypad Display: 2\nsound: Beep\nKeypad Display: 21\nsound: Beep\nKeypad Display: 217\n", Next());
        Bedroom.Click("Button 1");
        Assert.Contains("sound: UnlockDoorWithoutBlackout\nSubtitles: UnlockDoorWithoutBlackout\nKeypad Display: UNLK", Next());
        Assert.True(Manager.KeyPadSolved());
    }

    [Fact]
    public void KeypadTakesTheOtherCodeAndClearsAWrongOne()
    {
        EndIntro();
        Open("Door");
        Click("Button 2", "Button 1", "Button 1", "Button 7");
        Assert.False(Manager.KeyPadSolved());
        Assert.Equal("", Bedroom.Find("Keypad Display").GetComponent<TextMesh>().text);
        Click("Button 2", "Button 7", "Button 1", "Button 1");
        Assert.True(Manager.KeyPadSolved());
        Assert.DoesNotContain("UnlockDoorWithoutBlackout", Next());
        Assert.Equal(0f, Bedroom.Find("Lock").transform.eulerAngles.z);
    }

    [Fact]
    public void DoorOpensWithoutMamaOnlyWithKeyAndCodeBeforeTheBlackout()
    {
        EndIntro();
        Manager.PickupDoorKey();
        Open("Door");
        Assert.Contains("sound: Mama_Door", Next());
        Manager.SolveKeyPad();
        Bedroom.Click("Back");
        Open("Door");
        Assert.Contains("sound: UnlockDoorWithoutBlackout", Next());
    }

    [Fact]
    public void DoorDuringTheBlackoutWithKeyAndCodeEscapes()
    {
        EndIntro();
        Manager.hasFlashlight = true;
        Manager.PickupDoorKey();
        Manager.SolveKeyPad();
        Open("Door");
        Bedroom.Click("Back");
        Manager.BlackoutEvent();
        Next();
        Open("Door");
        Assert.Matches("YOU WIN\nsound: Mama_End\nMain Camera: sees nothing", Next());
        Bedroom.Wait(2.1f);
        Assert.Equal("scene: Landing Scene\n", Next());
    }

    [Fact]
    public void ComputerTerminalAnswersCommandsAndThePassword()
    {
        EndIntro();
        Open("Computer");
        InputField output = Bedroom.Find("Output").GetComponent<InputField>();
        Bedroom.Type("ls");
        Assert.Equal("\n#ls\nReadMe.txt\nNew Folder", output.text);
        Bedroom.Type("cat ReadMe.txt");
        Assert.StartsWith("\n#ls\nReadMe.txt\nNew Folder\n#cat ReadMe.txt\nVEhhbmsgeW91", output.text);
        output.text = "";
        Bedroom.Type("cd New Folder");
        Bedroom.Type("OMENDIVINATION");
        Bedroom.Type("ls");
        Assert.Equal("\n#cd New Folder\nEnter Password: \nCorrect\n#ls\nTo Do Later", output.text);
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        EndIntro();
        Open("Computer");
        InputField output = Bedroom.Find("Output").GetComponent<InputField>();
        Bedroom.Type("cd New Folder");
        Bedroom.Type("omen");
        Bedroom.Type("ls");
        Assert.Equal("\n#cd New Folder\nEnter Password: \nINVALID PASSWORD\n#ls\nReadMe.txt\nNew Folder", output.text);
    }

    [Fact]
    public void PlayStopsOtherSoundsAndFollowUpRunsWhenTheSoundEnds()
    {
        EndIntro();
        AudioManager audio = UnityEngine.Object.FindObjectOfType<AudioManager>();
        audio.Play("Poster");
        audio.Play("Beep");
        Assert.False(Array.Find(audio.sounds, sound => sound.name == "Poster").source.isPlaying);
        Assert.True(audio.sounds[0].source.isPlaying);
        Assert.Equal("Beep", audio.text.text);
        bool done = false;
        audio.DoDelegateAfterSound("Generic", () => done = true);
        Bedroom.Wait(0.9f);
        Assert.False(done);
        Bedroom.Wait(0.2f);
        Assert.True(done);
    }

    [Fact]
    public void UnknownSoundIsLoggedAndAnInterruptRunsTheFollowUpAtOnce()
    {
        EndIntro();
        AudioManager audio = UnityEngine.Object.FindObjectOfType<AudioManager>();
        Next();
        audio.Play("Nope");
        Assert.Contains("Sound: Nope Not Found", Next());
        bool done = false;
        audio.DoDelegateAfterSound("Mama_End", () => done = true);
        audio.Play("Beep");
        Assert.True(done);
    }
}
