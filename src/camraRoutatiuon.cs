using UnityEngine;

public class camraRoutatiuon : MonoBehaviour
{
    public Transform target;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moving sideways in local space while looking at the target each frame circles it, at 2
        // units per second.
        transform.Translate(Vector3.right * Time.deltaTime * 2f);
        transform.LookAt(target);
    }
}
