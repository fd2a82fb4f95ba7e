/*
 * Copies Player.meter, rounded up, and Player.coin into the score and coin labels every frame, and
 * also into the end-of-run label when scoreEndParent has a Text component.
 */
using UnityEngine;
using UnityEngine.UI;

public class score_control : MonoBehaviour {
    Text scoreText;
    Text coinText;
    Text scoreEndText;
    public Transform scoreEndParent;
	
    void Awake()
    {
        scoreText = GameObject.Find("ScoreText").GetComponent<Text>();
        coinText = GameObject.Find("CoinText").GetComponent<Text>();
        scoreEndText = scoreEndParent.GetComponent<Text>();
    }

    void Update()
    {
        scoreText.text = Mathf.CeilToInt(Player.meter).ToString()+" M";
        coinText.text = Player.coin.ToString();
        if (scoreEndText != null)
        {
            scoreEndText.text = Mathf.CeilToInt(Player.meter).ToString() + " Meter";
        }
    }
}
