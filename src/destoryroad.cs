using UnityEngine;

public class destoryroad : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        // Removes any tagged road piece this trigger touches.
        if (other.gameObject.tag == "road")
        {
            Destroy(other.gameObject);
        }
    }
}
