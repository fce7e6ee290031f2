/*
 * Adds a CharacterJoint tied to the parent's Rigidbody, or, when parent is set, makes the object
 * follow connectTo.
 */
using UnityEngine;

[System.Serializable]
public partial class ropeJS : MonoBehaviour {
    public virtual void Start() {
        gameObject.AddComponent<CharacterJoint>();
        if (!parent) {
            // The body is read before detaching, because transform.parent is null afterward.
            GetComponent<CharacterJoint>().connectedBody = transform.parent.GetComponent<Rigidbody>();
            transform.parent = null;
        }
    }

    public virtual void Update() {
        if (parent && connectTo != null)
            transform.position = connectTo.position;
    }
}
