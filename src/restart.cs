/*
 * Waits 1.2 seconds after waking, then loads the Building scene.
 */
using UnityEngine;
using System.Collections;

public class restart : MonoBehaviour {
	
	void Awake()
	{
		load();
		StartCoroutine(load());
	}
	
	IEnumerator load()
	{
		yield return new WaitForSeconds(1.2f);
		Application.LoadLevel("Building");
	}
}
