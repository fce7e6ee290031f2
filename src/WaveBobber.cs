/*
 * Bobs the object vertically on a sine of time, centred at local height 3.4.
 */
using UnityEngine;

[System.Serializable]
public partial class WaveBobber : MonoBehaviour {
    public virtual void Update() {
        // The same value goes into the first three scale entries.
        for (int i = 0; i < 3; i++) scale[i] = amplitude * Mathf.Sin(Time.time * 10 + 1);
        yPos = amplitude * Mathf.Sin(Time.time * 10 + 1);
        Vector3 position = transform.localPosition;
        position.y = yPos + 3.4f;
        transform.localPosition = position;
    }

    public virtual void Start() { }
}
