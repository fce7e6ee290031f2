using UnityEngine;

/// <summary>
/// Matched by tag "lastpoint" elsewhere, so this component carries no behaviour of its own.
/// </summary>
public class lastpoint : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
