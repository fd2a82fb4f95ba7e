/*
 * Obstacle that despawns behind z -7 and kills the player on contact unless Player.strong is 1.
 */
using UnityEngine;

public class obstacle_control : MonoBehaviour {
	void Start () {
	
	}
	void Update () {
		if (transform.position.z <-7f)
		{
			Destroy(gameObject);
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player" && Player.strong !=1)
		{
			Player.dead = true;
			Player.playerDied();

		}
	}
}
