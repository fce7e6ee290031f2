/*
 * Builds the example scene in code and returns the police car. Make creates each object, sets its
 * parent before its position so the position is a world one, adds a collider when a tag is given
 * and sets activity last. Scripts are then added and their public fields filled. Road sections,
 * the second waypoint, the finish, the red light and the completion screen start inactive.
 */
using UnityEngine;

// The example level, built as a scene would be: every script on its object, its public fields set.
public static class Level
{
	// An object with a tag gets a collider.
	static GameObject Make(string name, Vector3 position, string tag = null, bool active = true, Transform parent = null)
	{
		var g = new GameObject(name) { tag = tag };
		// Parent first: the position setter then stores the world position minus the parent's, so
		// the target road at z 20 under a car at 0 gets local z 20.
		g.transform.parent = parent;
		g.transform.position = position;
		if (tag != null) g.AddComponent<Collider>();
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Two inactive copies per theme, at the origin and tagged road; while inactive they take no
	/// part in frames or Find.
	/// </summary>
	static Transform[] Sections(string theme) =>
		new[] { Make(theme + " a", default, "road", false).transform, Make(theme + " b", default, "road", false).transform };

	static ropeJS Link(string name, Transform parent)
	{
		var link = Make(name, default, parent: parent);
		link.AddComponent<Rigidbody>();
		link.AddComponent<UltimateRopeLink>();
		return link.AddComponent<ropeJS>();
	}

	public static GameObject Build()
	{
		var car = Make("police car", default, "Player");
		car.AddComponent<carAi>();
		var finish = Make("finish", new Vector3(0, 0, 20), "lastpoint", false);
		finish.AddComponent<lastpoint>();
		car.AddComponent<ArrowDirection>().target = new[] {
			Make("waypoint 1", new Vector3(1, 0, 6), "waypoint"), Make("waypoint 2", new Vector3(-1, 0, 12), "waypoint", false), finish };
		Make("Game manager", default).AddComponent<Gamemanager>().levelcompleatscreen = Make("level complete", default, active: false);

		var roads = car.AddComponent<road_new>();
		(roads.road, roads.road_beach, roads.road_desert, roads.road_night) = (Sections("city"), Sections("beach"), Sections("desert"), Sections("night"));
		roads.target_road = Make("target road", new Vector3(0, 0, 20), parent: car.transform).transform;
		foreach (var (tag, z) in new[] { ("NewRoad", 3), ("NewRoadBeach", 7), ("NewRoadDesert", 11), ("NewRoadNight", 15) })
			Make(tag, new Vector3(0, 0, z), tag);
		Make("road piece", default, "road");
		// "Untagged" is still a non-null tag, so the cleaner also gets a collider.
		Make("cleaner", new Vector3(0, 0, -5), "Untagged", parent: car.transform).AddComponent<destoryroad>();

		var lights = car.AddComponent<lighttogal>();
		(lights.blulight, lights.redight) = (Make("blue light", default), Make("red light", default, null, false));
		Make("flare holder", default).AddComponent<RotateFlareHolder>();
		Make("camera", new Vector3(0, 5, -10)).AddComponent<camraRoutatiuon>().target = car.transform;
		Make("buoy", default).AddComponent<WaveBobber>().amplitude = .5f;
		var top = Link("rope top", null);
		(top.parent, top.connectTo) = (true, car.transform);
		Link("rope link", top.transform);
		return car;
	}
}
