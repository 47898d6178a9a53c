/*
 * Checks gameplay world behaviour through the base class: each test starts from a reset install at
 * the menu, and most call Game to enter gameplay. They then drive the host with text commands
 * through Run and read objects back by name. Spawner outcomes are steered by seeding the next roll
 * with NextRoll and calling SpawnManager directly. The tests run one at a time because they share
 * static state such as Physics.gravity, BelowWaterDetector.insideWater and
 * MissionsManager.FishEaten.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : Play
{
	[Fact]
	public void DiverAndBoatSpawnOnlyOnTheirRollAndWhileNoneIsPresent()
	{
		Game();
		var spawner = Find("GameManager").GetComponent<SpawnManager>();
		// A roll of 80..89 is the diver's share of 0..114, so this spawn must give exactly one
		// object tagged "Skuba".
		NextRoll(80, 90);
		spawner.spawnScuba();
		Assert.Single(GameObject.FindGameObjectsWithTag("Skuba"));
		Object.Destroy(Find("Diver"));
		// With the first diver destroyed, a roll of 0..79 must still spawn none, so the empty
		// result comes from the roll alone.
		NextRoll(0, 80);
		spawner.spawnScuba();
		Assert.Empty(GameObject.FindGameObjectsWithTag("Skuba"));
		NextRoll(80, 90);
		spawner.spawnScuba();
		var diver = GameObject.FindGameObjectWithTag("Skuba");
		Assert.Equal(Find("DiverPoint").transform.position.z, diver.transform.position.z);
		Assert.NotNull(diver.transform.FindChild("Harpoon").GetComponent<ScubaHunter>());

		// Any roll below 90 misses the boat's share of 90..114.
		NextRoll(0, 90);
		spawner.spawnBoat();
		Assert.Empty(GameObject.FindGameObjectsWithTag("boat"));
		// Two boat rolls in a row still leave one boat, because the spawner adds none while one is
		// present.
		SpawnBoat();
		SpawnBoat();
		Assert.Single(GameObject.FindGameObjectsWithTag("boat"));
		Assert.Equal(Find("BoatPoint").transform.position.x, Find("Boat(Clone)").transform.position.x);
	}

	[Fact]
	public void FarFlocksHideAndEmptiedOnesRefillOneAtATime()
	{
		Game();
		// At z 1000 the shark is far from every flock, and all three hide within about a second;
		// returning to z 0 shows them again.
		Run("move BlueShark 0 300 1000", "wait 1.1");
		Assert.False(Active("FishFlock") || Active("TurtleFlock") || Active("TunaFlock"));
		Run("move BlueShark 0 300 0", "wait 1");
		Assert.True(Active("FishFlock") && Active("TurtleFlock") && Active("TunaFlock"));

		foreach (var prey in new[] { "Fish1", "Fish2", "Fish3", "Turtle1", "Turtle2" }) Object.Destroy(Find(prey));
		var fish = Find("FishFlock").GetComponent<FlockController>();
		var turtles = Find("TurtleFlock").GetComponent<FlockController>();
		// Fish are now empty (0) and turtles are down to two. The fish flock is back to five
		// children about three seconds later while turtles still count 0 a second after that, so
		// refills come one flock at a time.
		Run("move BlueShark 0 300 1000", "wait 1");
		Assert.Equal(0, fish._childAmount);
		Assert.Equal(2, turtles._childAmount);
		Run("wait 3");
		Assert.Equal(5, fish.transform.childCount);
		Run("wait 1");
		Assert.Equal(0, turtles._childAmount);
		// Eating one cloned fish leaves four and counts one in FishEaten.
		Run("move BlueShark 0 300 0", "wait 1", "touch BlueSharkMouth Fish(Clone)", "wait 2");
		Assert.Equal(4, fish.transform.childCount);
		Assert.Equal(1, MissionsManager.FishEaten);
	}

	[Fact]
	public void LeavingTheWaterChangesGravityControlsAndEffects()
	{
		Game();
		var player = Find("BlueShark");
		var sound = Find("SplashSound").GetComponent<AudioSource>();
		// At y 340 the shark is out of the water: its swim controller is off, gravity is -140 and
		// the splash sound plays. Back at 325 gravity returns to -9.81.
		Run("move BlueShark 0 340 0", "wait 0.1");
		Assert.False(player.GetComponent<HelicopterController>().enabled);
		Assert.Equal(-140, Physics.gravity.y);
		Assert.False(Active("Bubbles") || BelowWaterDetector.insideWater);
		Assert.True(sound.enabled && sound.isPlaying);
		Run("move BlueShark 0 325 0", "wait 0.1");
		Assert.True(player.GetComponent<HelicopterController>().enabled);
		Assert.Equal(-9.81f, Physics.gravity.y);
		Assert.True(Active("Bubbles") && Active("WaterFx") && BelowWaterDetector.insideWater);
		// After 1.5 seconds underwater, WaterFx and the splash sound are off again.
		Run("move BlueShark 0 300 0", "wait 1.5");
		Assert.False(Active("WaterFx"));
		Assert.False(sound.enabled);
	}

	[Fact]
	public void SurfaceAndDiveTriggersSwapTheUpJoystickAndWaterEffects()
	{
		Game();
		Run("touch SurfaceTrigger BlueShark");
		// Surfacing collapses the up joystick to scale 0, and diving restores it to 1.
		Assert.Equal(0, Find("UpJoystick").transform.localScale.x);
		Assert.Equal(-140, Physics.gravity.y);
		Assert.False(Find("Bubbles").activeSelf);
		Assert.False(Find("BlueShark").GetComponent<HelicopterController>().enabled);
		Run("touch DiveTrigger BlueShark");
		Assert.Equal(1, Find("UpJoystick").transform.localScale.x);
		Assert.Equal(-9.81f, Physics.gravity.y);
		Assert.True(Find("Bubbles").activeSelf && Find("WaterFx").activeSelf);
		// With iswaterOff set, leaving and re-entering DiveTrigger leaves WaterFx off.
		Find("DiveTrigger").GetComponent<BelowWaterDetector>().iswaterOff = true;
		Run("leave DiveTrigger BlueShark", "touch DiveTrigger BlueShark");
		Assert.False(Find("WaterFx").activeSelf);
	}

	[Fact]
	public void FirstPlayRunsTheTutorialThroughItsCheckpoints()
	{
		// Game(false) leaves isTutorialDone unset, so the tutorial runs.
		Game(false);
		var tutorial = Find("Tutorial").GetComponent<TutorialManager>();
		Assert.True(GameConstants.isPlayedTutorial());
		Assert.True(tutorial.isTutorialPlaying);
		Assert.False(Active("HealthBar") || Active("HungerText"));
		Assert.True(Active("Tutorial.moveMsg"));
		// EatPoint does nothing before its turn; the checkpoints count only in the order
		// SwimPoint, UpPoint, EatPoint.
		Run("touch EatPoint BlueShark");
		Assert.True(tutorial.isTutorialPlaying && Active("Tutorial.moveMsg"));
		Run("wait 5", "touch SwimPoint BlueShark");
		Assert.False(Active("Tutorial.moveMsg") || Active("SwimPoint"));
		Assert.True(Active("UpPoint") && Active("Tutorial.upDownMsg"));
		Run("wait 5.1");
		Assert.True(Active("Tutorial.TutFish"));
		Run("touch UpPoint BlueShark");
		Assert.True(Active("EatPoint") && Active("Tutorial.dashMsg") && Active("Tutorial.dashButton"));
		Run("touch EatPoint BlueShark");
		Assert.False(tutorial.isTutorialPlaying);
		Assert.True(Active("HealthBar") && Active("HungerText") && Active("Tutorial.completeMsg"));
		// The hunger message follows about three seconds after completion, and the tutorial hides
		// three seconds later.
		Run("wait 3.1");
		Assert.True(Active("Tutorial.hungerInfoMsg"));
		Run("wait 3");
		Assert.False(Active("Tutorial"));
	}

	[Fact]
	public void LaterPlaysSkipTheTutorial()
	{
		Game();
		Assert.False(Find("Tutorial").activeSelf || Find("SwimPoint").activeSelf || Find("UpPoint").activeSelf || Find("EatPoint").activeSelf);
		Assert.False(Find("Tutorial").GetComponent<TutorialManager>().isTutorialPlaying);
	}

	[Fact]
	public void FadeGoesFromBlackToClearOverTwoSeconds()
	{
		// There is no Game call here: the fade is checked on the menu, about half alpha at one
		// second and clear by 2.1 seconds.
		Run("wait 1");
		var fade = Find("Fade");
		Assert.Equal(0, fade.GetComponent<Image>().color.r);
		Assert.InRange(fade.GetComponent<CanvasRenderer>().GetAlpha(), 0.4f, 0.6f);
		Run("wait 1.1");
		Assert.Equal(0, fade.GetComponent<CanvasRenderer>().GetAlpha());
	}

	[Fact]
	public void ScareZoneSpeedsTheFlockUpAndLeavingPutsItBack()
	{
		Game();
		var flock = Find("FishFlock").GetComponent<FlockController>();
		float min = flock._minSpeed, max = flock._maxSpeed;
		Run("touch ScareZone BlueShark");
		Assert.Equal(50, flock._minSpeed);
		Assert.Equal(50, flock._maxSpeed);
		Run("leave ScareZone BlueShark");
		Assert.Equal(min, flock._minSpeed);
		Assert.Equal(max, flock._maxSpeed);
	}

	[Fact]
	public void MissionPopupSoundsEachTimeItShowsAndGlassBreaks()
	{
		Game();
		var panel = Find("MissionCompletePanel");
		var sound = panel.GetComponent<AudioSource>();
		panel.SetActive(true);
		Assert.True(sound.isPlaying);
		// Clearing the flag means the next assert needs a new play on re-showing.
		sound.isPlaying = false;
		panel.SetActive(false);
		panel.SetActive(true);
		Assert.True(sound.isPlaying);
		Run("click Glass breaker");
		Assert.False(Active("Glass"));
		Assert.True(Active("BrokenGlass"));
	}
}
