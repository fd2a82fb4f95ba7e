/*
 * Coin pickup destroyed once behind z -5; touching the Player plays a sound, hides its model,
 * spawns a particle child and adds the current multiplier to the run's coins.
 */
using UnityEngine;

public class coin_control : MonoBehaviour {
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
			Player.coin +=Player.multiPlier;
			Destroy(ob,3f);
			Destroy(gameObject,3.5f);
		}
	}
}
