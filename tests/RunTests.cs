/*
 * Runs the Building level to check the running game: meters and coins on the HUD, the speed step
 * at 200 m, lane changes by swipe, the finger hint's timing and count, Escape, and death by
 * obstacle with saved totals and a restart. Player's static fields are set directly to reach these
 * states quickly.
 */
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	static Vector3 PlayerAt => Find("Player").transform.position;

	[Fact]
	public void RunCountsMetersAndCoinsOnTheHud()
	{
		Do("load MainMenu", "click Buttons goPlay", "frames 55");
		Assert.InRange(Player.meter, 5.45f, 5.55f);
		Assert.Equal("6 M", Text("ScoreText"));
		Assert.Equal("0", Text("CoinText"));
		Assert.Equal("running", Clip("characterfix"));
	}

	[Fact]
	public void RoadSpeedStepsUpPast200Meters()
	{
		Do("load Building", "frames 1");
		Player.meter = 200;
		float z = House.GetChild(0).position.z;
		Do("frames 1");
		Assert.Equal(6f, Player.road_speed);
		Assert.Equal(z - 6 * 0.02f, House.GetChild(0).position.z, 3);
	}

	[Fact]
	public void SwipeMovesOneLaneTheRailSnapsItAndEdgeLanesTurnOnlyInward()
	{
		PlayerPrefs.SetString("pet", "RealPet2");
		// A 200-pixel right swipe moves one lane to x = 1.2 and the pet stands at x = 2; a second
		// right swipe from that edge lane leaves x unchanged, and a left one returns to 0.
		Do("load Building", "down 200 240", "up 400 240", "frames 30");
		Assert.Equal(1.2f, PlayerAt.x);
		Assert.Equal(2f, Find("RealPet2(Clone)").transform.position.x, 3);
		Do("down 200 240", "up 400 240", "frames 30");
		Assert.Equal(1.2f, PlayerAt.x);
		Do("down 400 240", "up 200 240", "frames 30");
		Assert.Equal(0f, PlayerAt.x);
	}

	[Fact]
	public void SwipeOf80PixelsOrLessDoesNothing()
	{
		Do("load Building", "down 400 240", "up 320 240", "frames 30");
		Assert.Equal(0f, PlayerAt.x);
	}

	[Fact]
	public void FingerHintShowsFrom6To9SecondsInTheFirstTwoRuns()
	{
		// 299 frames is 5.98 s, before the hint; 309 is 6.18 s, within it; 509 is 10.18 s, after
		// it, when the finger count has become 1. A count of 2 keeps the hint off.
		Do("load Building", "frames 299");
		Assert.Null(Find("Finger"));
		Do("frames 10");
		Assert.NotNull(Find("Finger"));
		Do("frames 200");
		Assert.Null(Find("Finger"));
		Assert.Equal(1, PlayerPrefs.GetInt("finger", 0));
		PlayerPrefs.SetInt("finger", 2);
		Do("load Building", "frames 310");
		Assert.Null(Find("Finger"));
	}

	[Fact]
	public void EscapeShowsTheInterstitialOnceThenGoesToMainMenu()
	{
		Do("load Building", "key Escape");
		Assert.Contains("[ads] interstitial", output.ToString());
		Assert.Equal("Building", Level);
		Do("key Escape");
		Assert.Equal("MainMenu", Level);
	}

	[Fact]
	public void ObstacleEndsTheRunSavesTheTotalsAndATapRestarts()
	{
		PlayerPrefs.SetInt("coin", 10);
		PlayerPrefs.SetInt("score", 100);
		Do("load Building", "frames 55");
		Player.coin = 4;
		Spawn(Road.obstacles[0], Vector3.zero);
		Do("frames 1");
		Assert.Equal(14, PlayerPrefs.GetInt("coin", 0));
		// The saved totals add this run: 10 + 4 coins and 100 + 6 meters, the run of about 5.5 m
		// being counted as 6.
		Assert.Equal(106, PlayerPrefs.GetInt("score", 0));
		Assert.Equal("6 Meter", Text("EndScore"));
		Assert.Equal("died", Clip("characterfix"));
		Do("down 400 240", "up 400 240");
		Assert.Equal("restart", Level);
		// The restart level holds for 60 frames, 1.2 s, before Building loads.
		Do("frames 59");
		Assert.Equal("restart", Level);
		Do("frames 1");
		Assert.Equal("Building", Level);
	}

	[Fact]
	public void StrongPlayerRunsThroughObstacles()
	{
		Do("load Building", "frames 1");
		Player.strong = 1;
		Spawn(Road.obstacles[0], Vector3.zero);
		Do("frames 1");
		Assert.False(Player.dead);
		Assert.Null(Find("Popup"));
	}
}
