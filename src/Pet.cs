/*
 * Escape returns to the MainMenu scene; hitMe stores petId under the pet key, then loads MainMenu.
 */
using UnityEngine;

public class Pet : MonoBehaviour {
	public int petId;
	public int price;
	Ray ray;
	RaycastHit hit;
	public Transform textnya;
	TextMesh textnyabener;
	
	void Awake () {
		// textnya must carry a TextMesh component.
		textnyabener = textnya.GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
	}

	void hitMe()
	{
		PlayerPrefs.SetInt("pet",petId);
		Application.LoadLevel("MainMenu");
	}
}
