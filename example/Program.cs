// The start: runs the example level for ten seconds at 60 frames a second.
using UnityEngine;

var car = Level.Build();
for (int frame = 1; frame <= 600; frame++)
{
	Host.Frame(1 / 60f);
	if (frame % 60 == 0)
		Debug.Log($"t={Time.time:0}s car z={car.transform.position.z:0.0} level complete={GameObject.Find("level complete") != null}");
}
