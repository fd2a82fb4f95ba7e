// The host's part of the engine: builds each level that the scripts load, with the objects, names, tags
// and wiring that Unity's scenes and inspector would give them. The objects are placeholders, no art.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each level by name for Application.Load, which empties the old level first and, once the
/// builder returns, wakes the active objects from the roots down, so a builder only creates
/// objects, sets fields and may deactivate objects to keep them asleep. Objects passed to
/// Application.Prefab leave the level with their children and become templates for scripts to
/// clone; each builder makes its own, so every load gets fresh ones.
/// </summary>
public static class Levels
{
	public static void Register()
	{
		Application.levels["MainMenu"] = MainMenu;
		Application.levels["Building"] = Building;
		Application.levels["Pet"] = PetLevel;
		Application.levels["restart"] = () => Make("Restart").AddComponent<restart>();
		Application.levels["Toys"] = () => MainCamera(Vector3.zero);
		Application.levels["CFX_Demo"] = Demo;
	}

	/// <summary>
	/// SetParent keeps the world position, so at is a world position even when a parent is given.
	/// </summary>
	static GameObject Make(string name, Vector3 at = default, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.position = at;
		g.transform.SetParent(parent);
		return g;
	}

	static GameObject MainCamera(Vector3 at)
	{
		GameObject camera = Make("Main Camera", at);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	static GameObject Box(GameObject g, Vector3 size, bool trigger)
	{
		Collider box = g.AddComponent<Collider>();
		box.size = size;
		box.isTrigger = trigger;
		return g;
	}

	static Text Label(string name, Transform parent = null)
	{
		return Make(name, default, parent).AddComponent<Text>();
	}

	static GameObject[] Pets()
	{
		// Each call makes four new templates, RealPet1 to RealPet4, holding only a Transform, so
		// each level gets its own.
		return Enumerable.Range(1, 4).Select(i => Application.Prefab(new GameObject("RealPet" + i))).ToArray();
	}

	static void MainMenu()
	{
		MainCamera(new Vector3(0, 1, -5));
		Make("Buttons").AddComponent<buttons>();
		MainMenuScore score = Make("Score").AddComponent<MainMenuScore>();
		score.coinT = Label("Coins").transform;
		score.scoreT = Label("HiScore").transform;
		GameObject character = Make("Character");
		character.AddComponent<Animation>();
		playermenu menu = character.AddComponent<playermenu>();
		menu.petHolder = Make("PetHolder", new Vector3(1, 0, 0), character.transform).transform;
		GameObject[] pets = Pets();
		(menu.pet1, menu.pet2, menu.pet3, menu.pet4) = (pets[0], pets[1], pets[2], pets[3]);
		Make("Ads").AddComponent<LoadAd>();
	}

	static GameObject Effect()
	{
		GameObject effect = Make("Effect");
		effect.AddComponent<ParticleSystem>();
		effect.AddComponent<CFX_AutoDestructShuriken>();
		return effect;
	}

	static GameObject Pickup(string name)
	{
		// A 0.5 unit trigger cube with a Model child; Prefab takes the child out of the level too.
		GameObject pickup = Box(Make(name), new Vector3(0.5f, 0.5f, 0.5f), true);
		Make("Model", default, pickup.transform);
		pickup.AddComponent<AudioSource>();
		return Application.Prefab(pickup);
	}

	static void Building()
	{
		MainCamera(new Vector3(0, 3, -6));
		AudioClip clip = new AudioClip { name = "coin" };
		// Components added after Prefab still belong to the template, so every clone gets them.
		GameObject effect = Application.Prefab(Effect());
		effect.AddComponent<CFX_ShurikenThreadFix>();
		effect.AddComponent<CFX_Demo_RandomDir>();
		GameObject coin = Pickup("Coin");
		coin_control coinControl = coin.AddComponent<coin_control>();
		(coinControl.auc, coinControl.part) = (clip, effect);
		GameObject multi2 = Pickup("Multiplier2x");
		multiplier_control multiControl = multi2.AddComponent<multiplier_control>();
		(multiControl.values, multiControl.auc, multiControl.part) = (2, clip, effect);
		GameObject obstacle = Application.Prefab(Box(Make("Obstacle"), new Vector3(0.8f, 1, 0.8f), true));
		obstacle.AddComponent<obstacle_control>();

		GameObject house = Make("EnvironmentHouse");
		house.AddComponent<road_spawner>().multi2 = multi2;
		GameObject road = Make("road");
		// The root road and two pieces under the house, at z 0 and 55, each turned 90 degrees
		// about y and wired to the same templates.
		foreach (GameObject piece in new[] { road, Make("road", Vector3.zero, house.transform), Make("road", new Vector3(0, 0, 55), house.transform) })
		{
			piece.transform.eulerAngles = new Vector3(0, 90, 0);
			road_controll control = piece.AddComponent<road_controll>();
			(control.roadToSpawn, control.obstacles, control.coin) = (new[] { road }, new[] { obstacle }, coin);
		}
		// road leaves the level only after the loop, so the template keeps its rotation and a
		// road_controll whose roadToSpawn is the template itself.
		Application.Prefab(road);

		GameObject player = Make("Player");
		player.tag = "Player";
		player.AddComponent<CharacterController>().size = new Vector3(0.6f, 3, 0.6f);
		Make("characterfix", default, player.transform).AddComponent<Animation>();
		Player script = player.AddComponent<Player>();
		script.finger = Make("Finger").transform;
		script.finger.gameObject.SetActive(false);
		script.pop = Make("Popup").transform;
		Text end = Label("EndScore", script.pop);
		// Finger and Popup are inactive when Load wakes the level, so they are skipped; EndScore
		// stays active itself but is inactive in the hierarchy until Popup is activated.
		script.pop.gameObject.SetActive(false);
		script.petHolder = Make("PetHolder", new Vector3(0.8f, 0, -0.5f), player.transform).transform;
		GameObject[] pets = Pets();
		(script.pet1, script.pet2, script.pet3, script.pet4) = (pets[0], pets[1], pets[2], pets[3]);
		// Rails are long trigger boxes 1.2 apart. The player's 0.6 wide box at x = 0 meets only
		// rail_center, as 0 < (0.1 + 0.6) / 2 = 0.35 while the side rails are 1.2 away.
		Box(Make("rail_left", new Vector3(-1.2f, 0, 0)), new Vector3(0.1f, 10, 200), true);
		Box(Make("rail_center"), new Vector3(0.1f, 10, 200), true);
		Box(Make("rail_right", new Vector3(1.2f, 0, 0)), new Vector3(0.1f, 10, 200), true);

		Label("ScoreText");
		Label("CoinText");
		Make("HUD").AddComponent<score_control>().scoreEndParent = end.transform;
	}

	static void PetLevel()
	{
		MainCamera(Vector3.zero);
		PetShop shop = Make("Shop").AddComponent<PetShop>();
		shop.warning = Make("Warning", new Vector3(0, 2, 5)).AddComponent<TextMesh>().transform;
		int[] prices = { 1000, 2000, 3500, 5000 };
		Transform[] labels = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			// Solid boxes at x = -3, -1, 1, 3 on z = 5. With the camera at the origin, screen x
			// maps to (px - 400) / 100, so a press at (100, 240) casts a ray from (-3, 0, 0) along
			// z that hits RealPet1.
			GameObject pet = Box(Make("RealPet" + (i + 1), new Vector3(2 * i - 3, 0, 5)), new Vector3(1, 1, 1), false);
			pet.tag = "Pet";
			TextMesh label = Make("Price" + (i + 1), new Vector3(2 * i - 3, -1, 5)).AddComponent<TextMesh>();
			label.text = prices[i].ToString();
			Pet script = pet.AddComponent<Pet>();
			(script.petId, script.price, script.textnya) = (i + 1, prices[i], labels[i] = label.transform);
		}
		(shop.harga1, shop.harga2, shop.harga3, shop.harga4) = (labels[0], labels[1], labels[2], labels[3]);
	}

	static void Demo()
	{
		GameObject centre = Make("Centre");
		MainCamera(new Vector3(0, 2, -10)).AddComponent<CFX_Demo_RotateCamera>().rotationCenter = centre.transform;
		GameObject effect = Effect();
		effect.GetComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		effect.AddComponent<CFX_Demo_Translate>();
		Make("Projectile", new Vector3(0, 5, 0)).AddComponent<CFX_Demo_RandomDirectionTranslate>().gravity = true;
		CFX_InspectorHelp help = Make("Help").AddComponent<CFX_InspectorHelp>();
		(help.Locked, help.Title, help.HelpText) = (true, "Effects", "Unlock editing to change this help.");
	}
}
