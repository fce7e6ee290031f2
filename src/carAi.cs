using UnityEngine;
using UnityEngine.UI;

public class carAi : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A fixed step per frame with no deltaTime, so speed depends on frame rate.
        transform.Translate(0, 0, .05f);
    }
}
