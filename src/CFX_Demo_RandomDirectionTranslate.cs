/*
 * Moves the object every frame along a random direction picked at start, optionally also falling
 * with gravity.
 */
using UnityEngine;

public class CFX_Demo_RandomDirectionTranslate : MonoBehaviour {
	public bool gravity = false;
	public float speed = 30.0f;
	public Vector3 baseDir = Vector3.zero;
	public Vector3 axis = Vector3.forward;

	private Vector3 dir;

	void Start () {
		// Random components are normalized, masked per axis, then offset by baseDir, without
		// renormalizing.
		dir = new Vector3(Random.Range(0f, 360f), Random.Range(0f, 360f), Random.Range(0f, 360f)).normalized;
		dir.Scale(axis);
		dir += baseDir;
	}
	void Update() {
		transform.Translate(dir * speed * Time.deltaTime);

		if (gravity) {
			transform.Translate(Physics.gravity * Time.deltaTime);
		}
	}
}
