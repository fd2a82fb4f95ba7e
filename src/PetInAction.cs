using UnityEngine;

/// <summary>
/// This behaviour is empty, so attaching it has no effect.
/// </summary>
public class PetInAction : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
