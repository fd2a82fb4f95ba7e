/*
 * Runs the pet shop: a left click raycasts from the main camera, and a hit on a Pet-tagged object
 * sends hit with that object to this one. Ownership is kept in PlayerPrefs under each pet object's
 * name (1 means owned), coins under coin, and the chosen name under pet, which Player reads. An
 * owned pet is picked at once; an unowned one is bought if coins cover its price, otherwise a
 * warning shows.
 */
using UnityEngine;

public class PetShop : MonoBehaviour {
	bool isBought = false;
	public Transform warning;
	TextMesh textWarning;
	public Transform harga1;
	public Transform harga2;
	public Transform harga3;
	public Transform harga4;
	int curCoin;
	int price;
	void Awake () {
		textWarning = warning.GetComponent<TextMesh>();
		warning.gameObject.SetActive(false);
		curCoin = PlayerPrefs.GetInt("coin",0);
		// Owned pets show Choose instead of their price.
		if (PlayerPrefs.GetInt("RealPet1",0)==1){harga1.GetComponent<TextMesh>().text="Choose";}
		if (PlayerPrefs.GetInt("RealPet2",0)==1){harga2.GetComponent<TextMesh>().text="Choose";}
		if (PlayerPrefs.GetInt("RealPet3",0)==1){harga3.GetComponent<TextMesh>().text="Choose";}
		if (PlayerPrefs.GetInt("RealPet4",0)==1){harga4.GetComponent<TextMesh>().text="Choose";}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			hitting(Input.mousePosition);
		}
		curCoin = PlayerPrefs.GetInt("coin",0);
	}
	void hitting(Vector3 pos)
	{
		Ray ray = Camera.main.ScreenPointToRay(pos);
		RaycastHit hit;
		Debug.DrawLine(ray.origin, ray.direction, Color.red);
		if(Physics.Raycast(ray,out hit,100))
		{
			if (hit.transform.gameObject.tag =="Pet"){

				gameObject.SendMessage("hit",hit.transform.gameObject,SendMessageOptions.DontRequireReceiver);
			}
		}
		
	}
	void hit(GameObject ob)
	{
		// An unrecognized name keeps the previous price, which starts at 0.
		if (ob.name=="RealPet1"){price = 1000;}	
		else if (ob.name=="RealPet2"){price = 2000;}
		else if (ob.name=="RealPet3"){price = 3500;}
		else if (ob.name=="RealPet4"){price = 5000;}
		if (PlayerPrefs.GetInt(ob.name,0)==1){
			PlayerPrefs.SetString("pet",ob.name);
			Application.LoadLevel("MainMenu");
		}
		else if (curCoin>=price){
			PlayerPrefs.SetInt(ob.name,1);
			// For example, 2500 coins buying RealPet2 at 2000 leaves 500.
			PlayerPrefs.SetInt("coin",curCoin-price);
			PlayerPrefs.SetString("pet",ob.name);
			Application.LoadLevel("MainMenu");}
		else {
			textWarning.text = "Not Enough Coins";
			warning.gameObject.SetActive(true);}
	}
}
