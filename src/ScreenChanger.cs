/*
 * Loads the named scene through the synchronous Application.LoadLevel call, replacing the current
 * one.
 */
using UnityEngine;

public class ScreenChanger : MonoBehaviour {

    public void LoadScene(string name)
    {
        Application.LoadLevel(name);
    }
}
