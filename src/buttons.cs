/*
 * UI button handlers that each load a scene by name.
 */
using UnityEngine;

public class buttons : MonoBehaviour {
	public void goPlay()
	{
		Application.LoadLevel("Building");
	}
	public void goPet()
	{
		Application.LoadLevel("Pet");
	}
	public void goToys()
	{
		Application.LoadLevel("Toys");
	}
}
