/*
 * Shows the saved coin total and high score, read from PlayerPrefs with zero defaults, in two UI
 * Text labels on wake.
 */
using UnityEngine;
using UnityEngine.UI;
public class MainMenuScore: MonoBehaviour
{
	public Transform coinT;
	public Transform scoreT;

	void Awake()
	{
		// Get Data
		coinT.GetComponent<Text>().text = PlayerPrefs.GetInt("coin", 0).ToString();
		scoreT.GetComponent<Text>().text = "Hi-Score : "+PlayerPrefs.GetInt("score", 0).ToString()+" M";
	}

	void Update() {
	   
	}

}
