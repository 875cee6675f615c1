/*
 * Places the player can walk to; Furniture and Room share these values, and None (-1) means no
 * place.
 */
using UnityEngine;

public enum PlayerLocations
{
    None = -1,
    BookShelf = 0,
    Bed = 1,
    NightStand = 2,
    Poster = 3,
    Window = 4,
    Vanity = 5,
    Closet = 6,
    Door = 7,
    Dresser = 8,
    Computer = 9
}
