/*
 * A keypad button whose KeyCode is the digit Door records when this object is clicked.
 */
using UnityEngine;

public class KeyPadButton : MonoBehaviour
{
    public GameObject Key;
    public int KeyCode;
    private void Start()
    {
        
    }

    void Update()
    {
        
    }

    public GameObject GetGO()
    {
        return gameObject;
    }

}
