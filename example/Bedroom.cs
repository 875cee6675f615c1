using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The bedroom as its scene would hold it, laid out in code, and the player's input to it.
// Sounds are blank clips with a length; each sound's subtitle is its name.
public static class Bedroom
{
    public const float Step = 0.02f;
    private static readonly string[] SoundNames = { "Haunted Mansion Music", "Mama_Intro", "CloseDoor", "Poster", "Bookshelf", "Nightstand", "Vanity", "Closet", "Window", "Photo", "UnlockDoorWithoutBlackout", "Mama_Door", "Mama_End", "Mama_Blackout", "Blackout Fail", "Generic", "Beep", "Unlock Door", "KeyDrop", "FoundAllInWordSearch", "PickUpHairDryer" };
    private static Dictionary<string, GameObject> named;
    private static int spots;
    private static GameManager manager;

    public static void Build()
    {
        Engine.NewScene();
        named = new Dictionary<string, GameObject>();
        spots = 0;
        Add("Main Camera", null, 0, 0).AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        AudioManager audio = Add("AudioManager", null, 0, 0).AddComponent<AudioManager>();
        audio.text = Add("Subtitles", null, 0, 0).AddComponent<TextMesh>();
        audio.sounds = new Sound[SoundNames.Length];
        for (int i = 0; i < SoundNames.Length; ++i)
        {
            AudioClip clip = new AudioClip { name = SoundNames[i], length = SoundNames[i].StartsWith("Mama") ? 2f : 1f };
            audio.sounds[i] = new Sound { name = SoundNames[i], clip = clip, volume = 1, pitch = 1, text = SoundNames[i], isLooping = i == 0 };
        }
        GameObject managerObject = Add("GameManager", null, 0, 0);
        manager = managerObject.AddComponent<GameManager>();
        managerObject.AddComponent<LandingManager>();
        manager.AM = audio;
        manager.Rooms = new List<Room>();
        GameObject puzzles = Add("Puzzles", null, 0, 0);
        puzzles.AddComponent<Puzzles>().Mom = Add("Mom", puzzles.transform, 0, 0);
        manager.player = Add("Player", null, 0, 0).AddComponent<Player>();
        manager.player.FurniturePieces = new List<Furniture>();
        for (int i = 0; i < 10; ++i)
        {
            AddFurniture((PlayerLocations)i, 2 * Math.PI * i / 10);
        }
        GameObject back = Add("Back", null, 0, 0);
        back.AddComponent<Back>();
        back.AddComponent<CircleCollider2D>().radius = 1;
        LayOutCloseUps();
    }

    // Each piece stands on a ring around the middle of the room; the player stops in front of it.
    private static void AddFurniture(PlayerLocations place, double angle)
    {
        float x = (float)Math.Cos(angle);
        float y = (float)Math.Sin(angle);
        GameObject piece = Add(place.ToString(), null, 6 * x, 6 * y);
        piece.AddComponent<SpriteRenderer>().bounds.size = new Vector3(2, 2, 0);
        Add("GameObject", piece.transform, 4 * x, 4 * y);
        Furniture furniture = piece.AddComponent<Furniture>();
        furniture.Location = place;
        manager.player.FurniturePieces.Add(furniture);
    }

    private static void LayOutCloseUps()
    {
        BookShelf shelf = CloseUp<BookShelf>(PlayerLocations.BookShelf);
        shelf.Books = new List<Book>();
        for (int n = 1; n <= 10; ++n)
        {
            Book book = Spot("Book " + n, shelf).AddComponent<Book>();
            book.BookNum = n;
            Add("Solved", book.transform, 0, 0).SetActive(false);
            Add("Inner Border", book.transform, 0, 0);
            shelf.Books.Add(book);
        }
        shelf.Key = Hidden(Spot("Door Key", shelf));
        shelf.Display = Spot("Shelf Display", shelf);
        shelf.Display.AddComponent<TextMesh>();
        shelf.PostItNote = Spot("Shelf Post-it", shelf);

        Poster poster = CloseUp<Poster>(PlayerLocations.Poster);
        poster.Key = Hidden(Spot("Poster Key", poster));
        poster.Solutions = new List<Solution>();
        for (int n = 1; n <= 2; ++n)
        {
            Solution word = Add("Word" + n, poster.transform, 0, 0).AddComponent<Solution>();
            word.EndA = Spot("Word" + n + " Start", poster);
            word.EndB = Spot("Word" + n + " End", poster);
            word.Circle = Spot("Word" + n + " Circle", poster);
            poster.Solutions.Add(word);
        }
        Spot("Letter", poster);

        Dresser dresser = CloseUp<Dresser>(PlayerLocations.Dresser);
        dresser.Photo = Spot("Photo", dresser);
        dresser.Note = Hidden(Spot("Note", dresser));

        NightStand nightStand = CloseUp<NightStand>(PlayerLocations.NightStand);
        nightStand.Flashlight = Spot("Flashlight", nightStand);

        Closet closet = CloseUp<Closet>(PlayerLocations.Closet);
        closet.CoatBox = Spot("Coat Box", closet);
        closet.Coat1 = Spot("Coat 1", closet);
        closet.Coat2 = Spot("Coat 2", closet);
        closet.Coat3 = Spot("Coat 3", closet);
        closet.Vacuum = Spot("Vacuum", closet);

        Vanity vanity = CloseUp<Vanity>(PlayerLocations.Vanity);
        vanity.PostItNote = Spot("Mirror Post-it", vanity);
        vanity.FullSizeNote = Hidden(Spot("Mirror Note", vanity));
        vanity.HairDryer = Spot("Hair Dryer", vanity);
        vanity.Outlet = Spot("Outlet", vanity);
        vanity.PluggedInHairDryer = Hidden(Spot("Plugged Hair Dryer", vanity));
        vanity.PluggedInVacuum = Hidden(Spot("Plugged Vacuum", vanity));

        Door door = CloseUp<Door>(PlayerLocations.Door);
        door.Lock = Spot("Lock", door);
        door.Display = Spot("Keypad Display", door);
        door.Display.AddComponent<TextMesh>();
        door.Keys = new List<KeyPadButton>();
        for (int n = 0; n <= 9; ++n)
        {
            KeyPadButton button = Spot("Button " + n, door).AddComponent<KeyPadButton>();
            button.KeyCode = n;
            door.Keys.Add(button);
        }

        CloseUp<Room>(PlayerLocations.Bed);
        CloseUp<DefaultRoomTemplate>(PlayerLocations.Window);
        ComputerRoom computerRoom = CloseUp<ComputerRoom>(PlayerLocations.Computer);
        computerRoom.DialogText = Hidden(Spot("Computer Dialog", null));
        Computer computer = Add("Terminal", computerRoom.transform, 0, 0).AddComponent<Computer>();
        computer.InputFi = Spot("Input", computerRoom).AddComponent<InputField>();
        computer.Output = Spot("Output", computerRoom).AddComponent<InputField>();
        computer.ConsoleOutput = Spot("Console", computerRoom).AddComponent<Text>();
    }

    // A close-up starts hidden; its script lies on it, so it starts and updates while it is open.
    private static T CloseUp<T>(PlayerLocations place) where T : Room, new()
    {
        GameObject closeUp = Add(place + " Close-up", null, 0, 0);
        T room = closeUp.AddComponent<T>();
        room.Location = place;
        room.CurrentRoom = closeUp;
        room.Manager = manager;
        manager.Rooms.Add(room);
        closeUp.SetActive(false);
        return room;
    }

    // A thing in a close-up: a spot of its own, away from the room and from the other spots, that a click reaches.
    private static GameObject Spot(string name, Room room)
    {
        spots++;
        GameObject thing = Add(name, room == null ? null : room.transform, 5 * spots, 20);
        thing.AddComponent<CircleCollider2D>();
        return thing;
    }

    private static GameObject Add(string name, Transform parent, float x, float y)
    {
        GameObject thing = new GameObject(name);
        thing.transform.parent = parent;
        thing.transform.position = new Vector3(x, y, 0);
        named[name] = thing;
        return thing;
    }

    private static GameObject Hidden(GameObject thing)
    {
        thing.SetActive(false);
        return thing;
    }

    public static GameObject Find(string name)
    {
        GameObject thing;
        named.TryGetValue(name, out thing);
        return thing;
    }

    public static void Click(string name)
    {
        GameObject thing = Find(name);
        if (thing == null)
        {
            Console.WriteLine("nothing here is named " + name);
            return;
        }
        ClickAt(thing.transform.position);
    }

    public static void ClickAt(Vector2 point)
    {
        Engine.RunFrame(Step, true, point, KeyCode.None);
    }

    // The terminal's input line becomes the text, and Return is pressed.
    public static void Type(string text)
    {
        Find("Input").GetComponent<InputField>().text = text;
        Engine.RunFrame(Step, false, Vector3.zero, KeyCode.Return);
    }

    public static void Wait(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / Step); ++frame)
        {
            Engine.RunFrame(Step);
        }
    }
}
