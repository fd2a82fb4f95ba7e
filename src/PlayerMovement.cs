using UnityEngine;

/// <summary>
/// This behaviour is empty; lane movement is done in Player.
/// </summary>
public class PlayerMovement : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
