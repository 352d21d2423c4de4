/*
 * Quits the application from a UI call; Unity ignores this in the editor.
 */
using UnityEngine;

public class EXITgame : MonoBehaviour {
    public void ExitGame()
    {
        Application.Quit();
    }
}
