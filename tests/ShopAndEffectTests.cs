/*
 * Covers the pet shop and the particle scripts. Shop tests tap by screen x to buy or choose a pet,
 * then read coins, ownership and the choice from prefs; the CFX_Demo tests check effect motion and
 * lifetime, projectile drop, camera orbit and the help's Unlock command.
 */
using UnityEngine;
using Xunit;

public class ShopAndEffectTests : GameTest
{
	[Fact]
	public void BuyingTakesThePriceAndChoosesThePet()
	{
		PlayerPrefs.SetInt("coin", 2500);
		Do("load Pet", "down 300 240");
		// 2500 − 2000 = 500, the price shown for RealPet2.
		Assert.Equal(500, PlayerPrefs.GetInt("coin", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("RealPet2", 0));
		Assert.Equal("RealPet2", PlayerPrefs.GetString("pet", "none"));
		Assert.Equal("MainMenu", Level);
	}

	[Fact]
	public void CoinsBelowThePriceAreNotEnough()
	{
		PlayerPrefs.SetInt("coin", 999);
		Do("load Pet", "down 100 240");
		Assert.Equal("Not Enough Coins", Text("Warning"));
		Assert.Equal(999, PlayerPrefs.GetInt("coin", 0));
		Assert.Equal("Pet", Level);
	}

	[Fact]
	public void OwnedPetReadsChooseAndATapChoosesIt()
	{
		PlayerPrefs.SetInt("RealPet3", 1);
		Do("load Pet");
		Assert.Equal("Choose", Text("Price3"));
		Assert.Equal("2000", Text("Price2"));
		// Coins are 0 here, so choosing an owned pet needs no coins.
		Do("down 500 240");
		Assert.Equal("RealPet3", PlayerPrefs.GetString("pet", "none"));
		Assert.Equal("MainMenu", Level);
	}

	[Fact]
	public void EscapeLeavesThePetShop()
	{
		Do("load Pet", "key Escape");
		Assert.Equal("MainMenu", Level);
	}

	[Fact]
	public void PickupEffectTurnsAtRandomHoldsEmissionOneFrameAndGoesWhenDead()
	{
		Do("load Building", "frames 1");
		GameObject effect = Spawn(Road.coin.GetComponent<coin_control>().part, new Vector3(5, 0, 20));
		ParticleSystem particles = effect.GetComponent<ParticleSystem>();
		Assert.NotEqual(0f, effect.transform.rotation.y);
		Assert.False(particles.enableEmission);
		Do("frames 1");
		Assert.True(particles.enableEmission);
		// At 41 frames (0.82 s) the effect still exists; by 81 frames (1.62 s) it has been
		// removed.
		Do("frames 40");
		Assert.Contains(effect, Application.objects);
		Do("frames 40");
		Assert.DoesNotContain(effect, Application.objects);
	}

	[Fact]
	public void DemoEffectMovesAlongItsAxisAndOnlyDeactivatesWhenDead()
	{
		Do("load CFX_Demo", "frames 10");
		GameObject effect = Find("Effect");
		// 10 frames is 0.2 s, so z = 6 means 30 units a second along its axis.
		Assert.Equal(6f, effect.transform.position.z, 3);
		Do("frames 70");
		Assert.False(effect.activeSelf);
		Assert.Contains(effect, Application.objects);
	}

	[Fact]
	public void ProjectileMovesForwardAndFalls()
	{
		Do("load CFX_Demo", "frames 10");
		Vector3 at = Find("Projectile").transform.position;
		Assert.Equal(0f, at.x);
		Assert.True(at.z > 0);
		// Expected height is 5 − 9.81 × 0.2 ≈ 3.038 after 0.2 s.
		Assert.Equal(5 - 9.81f * 0.2f, at.y, 3);
	}

	[Fact]
	public void CameraOrbitsTheCentreUnlessPaused()
	{
		Do("load CFX_Demo", "frames 150");
		Transform camera = Find("Main Camera").transform;
		// 150 frames is 3 s; the camera is then at x = −10, z = 0.
		Assert.Equal(-10f, camera.position.x, 2);
		Assert.Equal(0f, camera.position.z, 2);
		// The base constructor sets this flag back to true, so pausing here does not carry into
		// other tests.
		CFX_Demo_RotateCamera.rotating = false;
		Vector3 at = camera.position;
		Do("frames 10");
		Assert.Equal(at, camera.position);
	}

	[Fact]
	public void UnlockEditingClearsLocked()
	{
		Do("load CFX_Demo", "click Help Unlock");
		Assert.False(Find("Help").GetComponent<CFX_InspectorHelp>().Locked);
	}
}
