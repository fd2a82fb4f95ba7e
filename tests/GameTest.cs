/*
 * Gives every test class a common base: the constructor resets shared static state (console
 * capture, prefs, random seed, quit flag, demo camera rotation, level registry), and the helpers
 * drive and read the scene. Tests send text commands through Do, then query objects by name, UI
 * text, animation clip or parent.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with prefs in memory, a seeded random and the example's levels; Do runs its commands.</summary>
public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a fresh instance for each test, so this reset runs before every test; statics
	/// such as CFX_Demo_RotateCamera.rotating would otherwise carry over from a test that paused
	/// them.
	/// </summary>
	protected GameTest()
	{
		System.Console.SetOut(output);
		PlayerPrefs.KeepIn(null);
		Random.InitState(7);
		Application.quitCalled = false;
		CFX_Demo_RotateCamera.rotating = true;
		Levels.Register();
	}

	protected static string Level => Application.loadedLevelName;
	protected static Transform House => GameObject.Find("EnvironmentHouse").transform;
	protected static road_controll Road => House.GetChild(0).GetComponent<road_controll>();

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Do(command);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static string Text(string name)
	{
		// Falls back to a TextMesh when the object has no UI Text.
		return Find(name).GetComponent<Text>()?.text ?? Find(name).GetComponent<TextMesh>().text;
	}

	protected static string Clip(string name) { return Find(name).GetComponent<Animation>().clip; }

	protected static GameObject Spawn(GameObject prefab, Vector3 at)
	{
		return (GameObject)Object.Instantiate(prefab, at, Quaternion.identity);
	}

	protected static string[] ChildNames(Transform parent)
	{
		return Application.objects.Where(g => g.transform.parent == parent).Select(g => g.name).ToArray();
	}
}
