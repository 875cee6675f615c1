/*
 * Loads a scene by name through SceneManager, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Assertions;

public class LandingManager : MonoBehaviour
{
    public void Play(string name)
    {
        SceneManager.LoadScene(name);
    }
}
