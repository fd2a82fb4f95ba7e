/*
 * Spawns the pet saved under the "pet" preference at petHolder when the scene wakes, then loops a
 * coroutine that alternates this object's animation between idle and bye every 8 seconds.
 */
using UnityEngine;
using System.Collections;

public class playermenu : MonoBehaviour {
	public Transform petHolder;  
	private GameObject pets;
    public GameObject pet1;
    public GameObject pet2;
    public GameObject pet3;
    public GameObject pet4;
    public GameObject pet5;
    public GameObject pet6;
	
	/// <summary>
	/// Toggle read by bye: 1 means the next crossfade goes to idle, 0 means it goes to bye.
	/// </summary>
	private int byes=1;
	void Awake () {		
		
		byes=1;
		StartCoroutine(bye());
        switch (PlayerPrefs.GetString("pet", "none"))
        {
            case "RealPet1":
            {
                pets = pet1;
                break;
            }
            case "RealPet2":
            {
                pets = pet2;
                break;
            }
            case "RealPet3":
            {
                pets = pet3;
                break;
            }
            case "RealPet4":
            {
                pets = pet4;
                break;
            }
        }
		if (PlayerPrefs.GetString("pet","none")!="none")
		{
			Instantiate(pets,petHolder.position, petHolder.rotation);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
    }
	
	/// <summary>
	/// Each run waits 8 seconds, crossfades, flips byes and starts a fresh copy of itself, so
	/// starting from 1 the clips go idle, bye, idle and so on for the object's life.
	/// </summary>
	IEnumerator bye()
	{
		yield return new WaitForSeconds(8.0f);
		if(byes==1)
		{
			animation.CrossFade("idle");
			byes=0;
		}
		else
		{
			animation.CrossFade("bye");
			byes=1;
		}
		StartCoroutine(bye());
	}
}
