/*
 * Public settings for WaveBobber; the example level sets only amplitude, to 0.5.
 */
using UnityEngine;

public partial class WaveBobber {
    public float amplitude;
    public Vector3 scale;
    public float yPos;
}
