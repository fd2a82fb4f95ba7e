/*
 * Exercises the scrolling road under EnvironmentHouse: a piece pushed past z = -55 is destroyed
 * and replaced ahead with coins and obstacles, the 2x pickup spawns only on certain seconds, coins
 * add the current multiplier, and the pickup lasts 16 seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoadTests : GameTest
{
	static void PassTheOldestPiece()
	{
		// -55.5 lies past the -55 limit, so the next frame recycles this piece.
		House.GetChild(0).position = new Vector3(0, 0, -55.5f);
		Do("frames 1");
	}

	[Fact]
	public void PiecePast55SpawnsItsReplacementWithCoinsAndObstaclesAndGoes()
	{
		Do("load Building", "frames 1");
		GameObject oldest = House.GetChild(0).gameObject;
		PassTheOldestPiece();
		Assert.DoesNotContain(oldest, Application.objects);
		Assert.Equal(2, ChildNames(House).Length);
		Transform added = House.GetChild(1);
		Assert.Equal(55.01f, added.position.z, 3);
		Assert.Equal(15, ChildNames(added).Count(n => n == "Coin(Clone)"));
		Assert.InRange(ChildNames(added).Count(n => n == "Obstacle(Clone)"), 2, 3);
	}

	[Fact]
	public void PickupSpawnsOnTheNewestPieceOnlyWhenTheTimeIsAMultipleOf8()
	{
		Do("load Building");
		while (Mathf.CeilToInt(Time.time + 0.02f) % 8 != 1) Do("frames 1");
		PassTheOldestPiece();
		Assert.Null(Find("Multiplier2x(Clone)"));
		while (Mathf.CeilToInt(Time.time + 0.02f) % 8 != 0) Do("frames 1");
		PassTheOldestPiece();
		Transform pickup = Find("Multiplier2x(Clone)").transform;
		Assert.Equal(House.GetChild(1), pickup.parent);
		Assert.Equal(House.GetChild(1).position.y + 1, pickup.position.y, 3);
	}

	[Fact]
	public void CoinAddsTheMultiplierHidesItsModelAndPlaysTheEffect()
	{
		Do("load Building", "frames 1");
		GameObject coin = Spawn(Road.coin, Vector3.zero);
		GameObject behind = Spawn(Road.coin, new Vector3(5, 0, -6));
		Do("frames 1");
		Assert.Equal(1, Player.coin);
		Assert.False(coin.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal("Effect(Clone)", coin.transform.GetChild(1).name);
		Assert.DoesNotContain(behind, Application.objects);
	}

	[Fact]
	public void PickupDoublesEachCoinFor16Seconds()
	{
		Do("load Building", "frames 1");
		Spawn(House.GetComponent<road_spawner>().multi2, Vector3.zero);
		Do("frames 1");
		Spawn(Road.coin, Vector3.zero);
		Do("frames 1");
		Assert.Equal(2, Player.coin);
		// Counting from the pickup frame, 792 frames is 15.84 s, so the multiplier is still 2; 20
		// more reach 16.24 s and it is back to 1.
		Do("frames 790");
		Assert.Equal(2, Player.multiPlier);
		Do("frames 20");
		Assert.Equal(1, Player.multiPlier);
	}
}
