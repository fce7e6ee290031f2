/*
 * Checks the example level's scripts against the engine stub by stepping frames and looking at
 * positions, rotations and active state. xUnit makes a new instance per test, so the constructor
 * clears the shared scene and rebuilds it each time. Find returns only active objects, so a null
 * result means the object was deactivated or destroyed.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.GameObject;

// One class, since the scene is shared.
public class JobTests
{
	readonly GameObject car;

	public JobTests()
	{
		Host.NewScene();
		car = Level.Build();
	}

	static void Run(float seconds)
	{
		// Runs seconds times 60 frames of 1/60 s, so Run(2) gives 120 frames.
		for (int i = 0; i < seconds * 60; i++) Host.Frame(1 / 60f);
	}

	static void AssertFaces(Transform from, Transform to)
	{
		var d = to.position - from.position;
		// A +z vector as long as d, turned by from's rotation, equals d only when from faces to;
		// the check compares to 3 decimals.
		var ahead = from.rotation * new Vector3(0, 0, (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z));
		for (int i = 0; i < 3; i++) Assert.Equal(d[i], ahead[i], 3);
	}

	[Fact]
	public void ArrowLeadsThroughTheWaypointsToTheFinish()
	{
		Run(2);
		Assert.Null(Find("waypoint 1"));
		AssertFaces(car.transform, Find("waypoint 2").transform);
		Assert.Null(Find("level complete"));
		Run(6);
		Assert.NotNull(Find("level complete"));
	}

	[Fact]
	public void RoadTriggersSpawnTheirTheme()
	{
		var roads = car.GetComponent<road_new>();
		foreach (var (tag, theme) in new[] { ("NewRoad", roads.road), ("NewRoadBeach", roads.road_beach), ("NewRoadDesert", roads.road_desert), ("NewRoadNight", roads.road_night) })
		{
			// Putting the trigger on the car brings their colliders within reach, so one frame is
			// enough.
			Find(tag).transform.position = car.transform.position;
			Run(1 / 60f);
			Assert.Null(Find(tag));
			// Exactly one of the theme's two sections must be active, and it must sit at the
			// target road's z.
			Assert.Equal(roads.target_road.position.z, theme.Select(prefab => Find(prefab.gameObject.name)).Single(g => g != null).transform.position.z, 3);
		}
	}

	[Fact]
	public void CleanerRemovesOnlyRoad()
	{
		Find("road piece").transform.position = Find("NewRoad").transform.position = Find("cleaner").transform.position;
		Run(1 / 60f);
		Assert.Null(Find("road piece"));
		Assert.NotNull(Find("NewRoad"));
	}

	[Fact]
	public void LightsSwapEveryHalfSecond()
	{
		var lights = car.GetComponent<lighttogal>();
		// The times add up to 0.4, 0.6 and 1.1 s: blue for the first half second, red until 1 s,
		// then blue again.
		foreach (var (seconds, blue) in new[] { (.4f, true), (.2f, false), (.5f, true) })
		{
			Run(seconds);
			Assert.Equal((blue, !blue), (lights.blulight.activeSelf, lights.redight.activeSelf));
		}
	}

	[Fact]
	public void CarDrivesForward()
	{
		Run(1 / 60f);
		var (start, rotation) = (car.transform.position, car.transform.rotation);
		Run(1 / 60f);
		Assert.Equal(start + rotation * new Vector3(0, 0, .05f), car.transform.position);
	}

	[Fact]
	public void CameraCirclesTheCar()
	{
		car.SetActive(false);
		var camera = Find("camera").transform;
		Run(2);
		AssertFaces(camera, car.transform);
		Assert.InRange(camera.position.x, 3.8, 4);
	}

	[Fact]
	public void FlareHolderSpins()
	{
		Run(1 / 60f);
		Assert.NotEqual(Quaternion.identity, Find("flare holder").transform.rotation);
	}

	[Fact]
	public void BobberFollowsTheWave()
	{
		var buoy = Find("buoy");
		Run(.3f);
		Assert.Equal(3.4 + buoy.GetComponent<WaveBobber>().amplitude * Math.Sin(10 * Time.time + 1), buoy.transform.localPosition.y, 4);
	}

	[Fact]
	public void RopeLinksJoinAndTheTopFollows()
	{
		var top = Find("rope top");
		var link = Find("rope link").transform;
		Run(.5f);
		Assert.Same(top.GetComponent<Rigidbody>(), link.GetComponent<CharacterJoint>().connectedBody);
		Assert.Null(link.parent);
		Assert.Equal(car.transform.position, top.transform.position);
	}
}
