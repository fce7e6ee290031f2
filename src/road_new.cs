/*
 * When this object's collider enters a trigger tagged for one of four road themes, it destroys
 * that trigger and spawns a random prefab from the matching array at x and y zero and at
 * target_road's z. Update only prints a message while target_road is unassigned.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class road_new : MonoBehaviour {

	public Transform[] road;
	public Transform[] road_beach;
	public Transform[] road_desert;
	public Transform[] road_night;
	public Transform target_road;
	int i;

	// Use this for initialization
	void Start () 
	{		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (target_road == null) 
		{
			print("kuch to ha");
		}
	}

	void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "NewRoad")
		{
			// The int overload excludes the upper bound, so a length of 3 picks 0, 1 or 2. The
			// array must be non-empty.
			i = Random.Range (0, road.Length);
			Destroy (other.gameObject);

			// target_road must be assigned here, or reading its position throws.
			Instantiate (road [i], new Vector3(0,0,target_road.position.z), Quaternion.identity);

			Destroy (other.gameObject);
		}
		if(other.gameObject.tag == "NewRoadBeach")
		{
			i = Random.Range (0, road_beach.Length);
			Destroy (other.gameObject);
			
			Instantiate (road_beach [i], new Vector3(0,0,target_road.position.z), Quaternion.identity);
			Destroy (other.gameObject);
		}
		if(other.gameObject.tag == "NewRoadDesert")
		{
			i = Random.Range (0, road_desert.Length);
			Destroy (other.gameObject);
			
			Instantiate (road_desert [i], new Vector3(0,0,target_road.position.z), Quaternion.identity);
			Destroy (other.gameObject);
		}
		if(other.gameObject.tag == "NewRoadNight")
		{
			i = Random.Range (0, road_night.Length);
			Destroy (other.gameObject);
			
			Instantiate (road_night [i], new Vector3(0,0,target_road.position.z), Quaternion.identity);
			Destroy (other.gameObject);
		}
	}
	
	/// <summary>
	/// Waits sec seconds and then ends. It runs only if passed to StartCoroutine.
	/// </summary>
	IEnumerator newCoin(float sec){
		yield return new WaitForSeconds(sec);
		
	}
}
