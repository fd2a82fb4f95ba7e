/*
 * Orbits the object around rotationCenter's vertical axis at speed degrees per second while the
 * shared static rotating flag is true.
 */
using UnityEngine;

public class CFX_Demo_RotateCamera : MonoBehaviour {
	static public bool rotating = true;
	public Transform rotationCenter;
	public float speed = 30.0f;
	
	// Update is called once per frame
	void Update () {
		if (rotating) {
			transform.RotateAround(rotationCenter.position, Vector3.up, speed * Time.deltaTime);
		}
	}
}
