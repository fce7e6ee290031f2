/*
 * Calling levelCompleat activates the level-complete screen object set in levelcompleatscreen.
 */
using UnityEngine;

public class Gamemanager : MonoBehaviour
{
    public GameObject levelcompleatscreen;

    public void levelCompleat()
    {
        levelcompleatscreen.SetActive(true);
    }
}
