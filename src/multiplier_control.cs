/*
 * Multiplier pickup removed once behind z -5; touching the Player plays a sound, hides its model,
 * spawns particles and sets Player.multiPlier to values.
 */
using UnityEngine;

public class multiplier_control : MonoBehaviour {
	public int values;
	AudioSource au;
	public AudioClip auc;
	public GameObject part;
	void Awake()
	{
		au = GetComponent<AudioSource>();
	}
	void Update () {
		if (transform.position.z <-5f)
		{
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			au.PlayOneShot(auc);
			transform.GetChild(0).gameObject.SetActive(false);
			GameObject ob = (GameObject)(Instantiate(part, transform.position, transform.rotation));
			ob.transform.parent = transform;
			Player.multiPlier = values;
			// Stores the pickup time in road_spawner's static lastGot2x.
			road_spawner.lastGot2x = Time.time;
			Destroy(ob,3f);
			// The pickup is destroyed half a second after its particle child.
			Destroy(gameObject,3.5f);
		}
	}
}
