/*
 * Drives the runner: horizontal swipes move the character between three lanes, distance and speed
 * grow in FixedUpdate, and a finger hint shows briefly. Coin, multiplier, strong, dead and meter
 * are static so pickups and obstacles can change them; Awake resets them on each scene load. An
 * interstitial ad is requested on wake and shown on Escape once loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Player : MonoBehaviour
{
	CharacterController chars;
	public static float road_speed=5f;
	/// <summary>
	/// Lane index: 1 left, 2 center, 3 right.
	/// </summary>
	private int position = 2;
	private string movement = "stay";
	bool isGrounded = true;
	private GameObject PlayerReal;
	public static Animation anim;
	private InterstitialAd interstitial;

	/// <summary>
	/// Sideways direction while changing lanes, -1, 0 or 1; a rail trigger clears it.
	/// </summary>
	int turning=0;
	public static float meter=0;
	public static int coin = 0;
	public static bool dead = false;
	public static int multiPlier=1;
	public static int strong=0;
	//Touch
	public Transform finger;
	float startTouch;
	float endTouch;
	float deltaX;
	
	bool single_click = false;
	float first_time = 0;
	//end:touch

	//pop
	public Transform pop;
	static Transform popup;

	//pet
	public Transform petHolder;
	GameObject pets;
	public GameObject pet1;
	public GameObject pet2;
	public GameObject pet3;
	public GameObject pet4;
	public GameObject pet5;
	public GameObject pet6;


	/// <summary>
	/// Saved totals at scene start, to which playerDied adds this run.
	/// </summary>
	static int lastCoin=0;
	static int lastScore=0;
	float localTime = 0;
	void Awake()
	{
		chars = GetComponent<CharacterController>();
		PlayerReal = GameObject.Find("characterfix");
		anim = PlayerReal.GetComponent<Animation>();
		popup = pop;
		road_speed =5f;
		multiPlier = 1;
		strong = 0;
		lastCoin = PlayerPrefs.GetInt("coin",0);
		lastScore = PlayerPrefs.GetInt("score",0);
		// Only the names RealPet1 to RealPet4 select a prefab.
		switch(PlayerPrefs.GetString("pet","none"))
		{
		case "RealPet1":
			pets = pet1;
			break;
		case "RealPet2":
			pets = pet2;
			break;
		case "RealPet3":
			pets = pet3;
			break;
		case "RealPet4":
			pets = pet4;
			break;
			
		}
		if(PlayerPrefs.GetString("pet","none")!="none")
		{
			GameObject petValue = (GameObject)(Instantiate(pets,petHolder.position,petHolder.rotation));
			petValue.transform.SetParent(petHolder);

		}
		dead=false;
		coin = 0;
		meter = 0;
		this.RequestInterstitial();
		localTime = 0;
	}



	void FixedUpdate()
	{
		// Distance grows 0.1 per fixed step while alive.
		if(!dead)
			meter+=0.1f;
		// Thresholds run in ascending order so the highest passed wins; meter 450 sets 6, 7, then
		// 8.
		if (meter>200){road_speed=6f;}
		if (meter>300){road_speed=7f;}
		if (meter>400){road_speed=8f;}
		if (meter>500){road_speed=9f;}
		if (meter>600){road_speed=10f;}
		if (meter>800){road_speed=12f;}
		if (meter>1000){road_speed=15f;}
	}
	
	void Update()
	{
		localTime += Time.deltaTime;
		// Shows the finger from 6 to 9 seconds on the first two scene loads; after 9 s, if still
		// active, the inner branch hides it and counts the showing.
		if(PlayerPrefs.GetInt("finger",0)<2 && localTime >6 && (localTime <= 9 || finger.gameObject.activeSelf))
		{
			finger.gameObject.SetActive(true);
			if(localTime >9)
			{
				finger.gameObject.SetActive(false);
				PlayerPrefs.SetInt("finger",PlayerPrefs.GetInt("finger",0)+1);
			}
		}
		
		if (dead)
		{
			if (Input.GetMouseButtonUp(0))
			{
				Application.LoadLevel("restart");
			}
		}		
		// A second press within 0.3 s of the previous clears single_click.
		if (Input.GetMouseButtonDown (0))
		{
			if (single_click == false) {
				single_click = true;
			} else if (Time.time - first_time < 0.3)
			{
				single_click = false;
			}
			first_time = Time.time;
		}

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			if (interstitial.IsLoaded()) 
			{
				interstitial.Show();
			}
			else
			{
				Application.LoadLevel("MainMenu");
			}
		}
		
		if (!dead)
		{
			anim.CrossFade("running");
			Moving();
		}
	}
	
	/// <summary>
	/// Static so obstacles can call it; uses popup and anim set in Awake.
	/// </summary>
	public static void playerDied()
	{
		PlayerPrefs.SetInt("coin",coin+lastCoin);
		// Distance is rounded up: meter 123.4 adds 124.
		PlayerPrefs.SetInt("score",Mathf.CeilToInt(meter)+lastScore);
		popup.gameObject.SetActive(true);
		anim.Play("died");
	}

	
	
	void Moving()
	{

		// Slides 3 units per second sideways until a rail trigger zeroes turning.
		if (Mathf.Abs(turning) > 0) 
		{
			chars.Move (new Vector3(3, 0, 0) * turning * Time.deltaTime);
			anim.CrossFade("jump");
		}
		
		if (Input.GetMouseButtonDown(0))
		{
			startTouch = Input.mousePosition.x;
		}
		
		if (Input.GetMouseButtonUp(0))
		{
			endTouch = Input.mousePosition.x;
			
			deltaX = startTouch - endTouch;
			
			startTouch = 0.0f;
			
			endTouch = 0.0f;
		}	
		
		// Swipes over 80 pixels pick a direction; a positive deltaX means the finger moved left.
		if(Mathf.Abs(deltaX) > 80)
		{
			if(deltaX < 0)
			{
				movement = "right";
			}
			else
			{
				movement = "left";
			}
		}

		// A turn starts only toward an existing lane: lane 1 only right, lane 3 only left.
		if (position==1&&movement=="right"){turning=1;}
		else if(position==2)
		{
			if (movement=="right"){turning=1;}
			else if (movement=="left"){turning=-1;}
		}
		else if (position==3&&movement=="left"){turning=-1;}
		movement="stay";
		deltaX=0;
	


		
	}

	/// <summary>
	/// Reaching a different lane's rail records that lane, stops turning and snaps x onto the rail.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		switch(col.transform.name)
		{
		case "rail_left":
			if (position!=1)
			{
				position=1;turning=0;
				transform.position = new Vector3(col.transform.position.x, transform.position.y, transform.position.z);
			}
			break;
		case "rail_center":
			if (position!=2)
			{
				position=2;turning=0;
				transform.position = new Vector3(col.transform.position.x, transform.position.y, transform.position.z);
			}
			break;
		case "rail_right":
			if (position!=3)
			{
				position=3;turning=0;
				transform.position = new Vector3(col.transform.position.x, transform.position.y, transform.position.z);
			}
			break;
		}
	}

	private void RequestInterstitial()
	{
		
		string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice("YOUR_TEST_DEVICE_ID")
			
			.Build();
		
		interstitial.LoadAd(request);
	}

	void OnDestroy()
	{
		interstitial.Destroy();
	}
}
