/*
 * Turns this object each frame toward target[i], starting at index 0. Passing a trigger tagged
 * waypoint moves i on, shows the next target and destroys that waypoint. A lastpoint trigger
 * reports level completion to the Game manager.
 */
using UnityEngine;

public class ArrowDirection : MonoBehaviour
{

    public GameObject[] target;
    Gamemanager gm;
    int i;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (i < target.Length)
        {
            transform.LookAt(target[i].transform, Vector3.up);
        }

    }
    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "waypoint")
        {
            i = i + 1;
            // Once i passes the end of target, the touched waypoint is not destroyed and Update
            // stops turning the object.
            if (i < target.Length)
            {
                target[i].SetActive(true);
                Debug.Log(" mar di ha Change Direction " + i);
                Destroy(other.gameObject);
            }
         
        }



        if (other.gameObject.tag == "lastpoint")
        {
            Debug.Log(" mar di ha Change Direction " + i);
            gm = GameObject.Find("Game manager").GetComponent<Gamemanager>();
            gm.levelCompleat();
        }
    }
}
