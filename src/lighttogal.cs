/*
 * Swaps which of two lights is active every half second. Update starts one coroutine whenever time
 * is true, and the coroutine waits, sets time back to true, then flips blulight and redight.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lighttogal : MonoBehaviour
{
    public GameObject blulight;
    public GameObject redight;
    bool time=true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (time==true)
        {
            // Clearing time before starting keeps only one coroutine running at once, so the swaps
            // stay half a second apart.
            time = false;
            StartCoroutine(lighttogalfunction(.5f));
        }
    }

    IEnumerator lighttogalfunction(float delytime)
    {
        print("................... ");
        yield return new WaitForSeconds(delytime);
        time = true;
        if (blulight.activeSelf)
        {
            print("togal ");
            blulight.SetActive(false);
            redight.SetActive(true);
        }
        else
        {
            print("togal else ");
            blulight.SetActive(true);
            redight.SetActive(false);
        }
    }
}
