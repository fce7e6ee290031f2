using UnityEngine;

public partial class ropeJS {
    // True on a rope's top link.
    public bool parent;
    public Transform connectTo;
}
