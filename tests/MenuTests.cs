/*
 * Checks the main menu: saved coin and score totals on its labels, each button's target level, the
 * chosen pet spawned at its holder, the character's timed animations, and the ads and quit flow on
 * Escape.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenuShowsTheSavedTotals()
	{
		PlayerPrefs.SetInt("coin", 120);
		PlayerPrefs.SetInt("score", 340);
		Do("load MainMenu");
		Assert.Equal("120", Text("Coins"));
		Assert.Equal("Hi-Score : 340 M", Text("HiScore"));
	}

	[Fact]
	public void EachButtonLoadsItsLevel()
	{
		foreach (var (method, level) in new[] { ("goPlay", "Building"), ("goPet", "Pet"), ("goToys", "Toys") })
		{
			Do("load MainMenu", "click Buttons " + method);
			Assert.Equal(level, Level);
		}
	}

	[Fact]
	public void ChosenPetStandsAtTheHolderAndNoneWithoutOne()
	{
		Do("load MainMenu");
		Assert.DoesNotContain(Application.objects, g => g.name.EndsWith("(Clone)"));
		PlayerPrefs.SetString("pet", "RealPet3");
		Do("load MainMenu");
		Assert.Equal(Find("PetHolder").transform.position, Find("RealPet3(Clone)").transform.position);
	}

	[Fact]
	public void CharacterTurnsIdleAt8SecondsAndByeAt16()
	{
		// Frames advance 0.02 s each: 399 frames is 7.98 s with no clip yet, the 400th reaches 8 s
		// and sets idle, and 800 in total reach 16 s for bye.
		Do("load MainMenu", "frames 399");
		Assert.Null(Clip("Character"));
		Do("frames 1");
		Assert.Equal("idle", Clip("Character"));
		Do("frames 400");
		Assert.Equal("bye", Clip("Character"));
	}

	[Fact]
	public void BannerOnStartThenEscapeShowsTheInterstitialAndTheSecondQuits()
	{
		Do("load MainMenu", "frames 1");
		Assert.Contains("[ads] banner unexpected_platform, SmartBanner at Bottom", output.ToString());
		Do("key Escape");
		Assert.Contains("[ads] interstitial", output.ToString());
		Assert.False(Application.quitCalled);
		Do("key Escape");
		Assert.True(Application.quitCalled);
	}
}
