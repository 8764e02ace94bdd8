/*
 * Runs the land-preparation levels 1 to 6 through root messages, pointer input and contacts, and
 * checks which level loads next. Play.Level builds each level with a fresh GameManager. Tests then
 * add the scene objects the level reads with Play.Scene and Play.Hidden before running time, and
 * assert on GameManager fields, sprite visibility and Application.loadedLevel. Timings straddle
 * each transition, with one check just before a load and another a fraction of a second after it.
 */
using UnityEngine;
using Xunit;

public class LandTests
{
	static bool Shown(string name)
	{
		return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled;
	}

	[Fact]
	public void MelonSelectionJob_HeartIsChosenAndTheLoadingScreenFollows()
	{
		GameObject root = Play.Level(1);
		Engine.Run(2f);
		foreach (string shape in new[] { "circular", "heart", "square" })
		{
			// Two seconds in, each shape button is pulsing, with its x scale between 0.851 and
			// 0.935.
			Assert.InRange(GameObject.Find(shape).transform.localScale.x, 0.851f, 0.935f);
		}
		root.SendMessage("heartBtn");
		Assert.Equal("heart", GameManager.Instance.shape);
		// The heart button records the shape and sets level 2 as the loading screen's target.
		Assert.Equal(2, GameManager.Instance.nextLevel);
		Engine.Run(0.9f);
		foreach (string shape in new[] { "circular", "heart", "square" })
		{
			Assert.Equal(new Vector3(1f, 1f, 0f), GameObject.Find(shape).transform.localScale);
		}
		// At 0.9 s the buttons are back at scale (1, 1, 0) and level 1 is still loaded; 0.2 s
		// later the loading level 20 is loaded.
		Assert.Equal(1, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(20, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
		// A fresh start of level 1, whose next message returns to level 0 within one frame.
		Play.Level(1).SendMessage("next");
		Engine.Frame(Play.Frame);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LandMaintenanceJob_TheNextTaskIsOfferedAndEachTaskLoadsItsLevel()
	{
		Play.Level(2);
		Engine.Run(4f);
		Assert.True(GameObject.Find("overlay").GetComponent<SpriteRenderer>().color.a <= 0f);
		Assert.NotNull(GameObject.Find("prOutline").GetComponent<fadeIO>());
		// On a first visit the counter ends at 2, once the overlay has faded out and prOutline has
		// been given a fadeIO.
		Assert.Equal(2, GameManager.Instance.landMaintainTasks);

		// Application.LoadLevel leaves GameManager.Instance in place, unlike Play.Level, so the
		// reloaded level starts with 3.
		GameManager.Instance.landMaintainTasks = 3;
		Application.LoadLevel(2);
		Engine.Frame(0f);
		// These are created after the reload's first frame, in the same order Play.Level uses, so
		// the reloaded scene holds them.
		Play.Hidden("plantRemoveDone");
		Play.Hidden("landBalanceDone");
		Engine.Run(4f);
		Assert.True(Shown("plantRemoveDone") && Shown("landBalanceDone"));
		// With the counter at 3, both done marks show, lOutline blinks between 0.5 and 0.99, and
		// the counter moves on to 4.
		Assert.InRange(GameObject.Find("lOutline").GetComponent<SpriteRenderer>().color.a, 0.5f, 0.99f);
		Assert.Equal(4, GameManager.Instance.landMaintainTasks);
		Assert.Empty(Engine.Errors);

		// Each task message loads its level between 0.4 and 0.6 s after the tap, and the level is
		// restarted for every pass.
		foreach ((string tap, int level) in new[] { ("PlantRemove", 3), ("LandBalance", 4), ("Lining", 5), ("WaterSystem", 6) })
		{
			Play.Level(2).SendMessage(tap);
			Engine.Run(0.4f);
			Assert.Equal(2, Application.loadedLevel);
			Engine.Run(0.2f);
			Assert.Equal(level, Application.loadedLevel);
			Assert.Empty(Engine.Errors);
		}
	}

	// The scene's plants, only plant1 swipeable, and the trigger they are swiped into.
	static GameObject PlantField()
	{
		// Builds fourteen plants tagged plants, each with a Swipe wired into its SwipeTest, plus a
		// hidden indicator for each.
		for (int i = 1; i <= 14; i++)
		{
			GameObject plant = Play.Scene("plant" + i, "plants");
			Swipe swipe = plant.AddComponent<Swipe>();
			SwipeTest test = plant.AddComponent<SwipeTest>();
			test.swipeControls = swipe;
			// Only plant1 accepts swipes at the start, and the level enables the rest one at a
			// time.
			swipe.enabled = test.enabled = i == 1;
			Play.Hidden("ind" + i);
		}
		GameObject trigger = Play.Scene("trigger");
		trigger.AddComponent<DestroyPlants>();
		return trigger;
	}

	[Fact]
	public void PlantRemovingJob_SwipedPlantsAreCountedAndTheLastLeadsBack()
	{
		Play.Level(3);
		GameObject trigger = PlantField();
		Engine.Run(1.1f);
		Assert.True(Shown("ind1"));
		GameObject plant1 = GameObject.Find("plant1");
		// Pressing at y 300 and moving to y 430 is a 130-pixel upward swipe, and a second of
		// frames carries plant1 to y 6.
		Engine.MoveMouse(new Vector3(500f, 300f, 0f));
		Engine.Press(plant1);
		Engine.Frame(Play.Frame);
		Engine.MoveMouse(new Vector3(500f, 430f, 0f));
		Engine.Run(1f);
		Engine.Release();
		Assert.Equal(6f, plant1.transform.position.y, 3);

		// Contact with the trigger counts the plant, taking the count from 1 to 2, hides ind1 and
		// hands the swipe to plant2.
		Engine.Contact(plant1, trigger);
		Assert.False(Shown("ind1"));
		Assert.False(plant1.GetComponent<Swipe>().enabled || plant1.GetComponent<SwipeTest>().enabled);
		Assert.True(GameObject.Find("plant2").GetComponent<Swipe>().enabled && GameObject.Find("plant2").GetComponent<SwipeTest>().enabled);
		Assert.True(Shown("ind2"));
		Assert.Equal(2, GameManager.Instance.plantCount);

		// Contacts alone finish the rest; after the fourteenth no plant is left to enable.
		for (int i = 2; i <= 14; i++)
		{
			Engine.Contact(GameObject.Find("plant" + i), trigger);
		}
		Assert.False(Shown("ind14"));
		Assert.False(GameObject.Find("plant14").GetComponent<Swipe>().enabled);
		// The return to level 2 falls between 3.9 and 4.1 s after the last contact.
		Engine.Run(3.9f);
		Assert.Equal(3, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PlantRemovingJob_AContactWithAnUntaggedObjectChangesNothing()
	{
		Play.Level(3);
		GameObject trigger = PlantField();
		Engine.Run(1.1f);
		// The stone is Untagged rather than plants, so the count stays 1 and plant1 keeps the
		// swipe.
		Engine.Contact(Play.Scene("stone"), trigger);
		Assert.Equal(1, GameManager.Instance.plantCount);
		Assert.True(Shown("ind1") && GameObject.Find("plant1").GetComponent<Swipe>().enabled);
		Assert.False(GameObject.Find("plant2").GetComponent<Swipe>().enabled);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LandBalancingJob_FiveShovelDropsFillTheHolesAndLeadBack()
	{
		GameObject root = Play.Level(4);
		for (int i = 1; i <= 5; i++)
		{
			// These are the hidden fill sprites, which the level shows one per shovel drop.
			Play.Hidden("fill" + i);
		}
		Engine.Run(2.1f);
		Assert.Equal(1, GameManager.Instance.shovelCount);
		Assert.NotNull(GameObject.Find("shovel").GetComponent<wfgDrag>());
		for (int i = 1; i <= 5; i++)
		{
			// Each shovel message fills the next hole within 2.7 s and hides its dump and
			// indicator; after the fifth, level 2 loads within 3 s.
			root.SendMessage("shovel");
			Engine.Run(2.7f);
			Assert.True(Shown("fill" + i));
			Assert.False(Shown("dump" + i) || Shown("ind" + i));
		}
		Assert.Equal(4, Application.loadedLevel);
		Engine.Run(3f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LiningJob_HoldingGoDrivesTheTruckAlongThreeLines()
	{
		Play.Level(5);
		GameObject goBtn = Play.Scene("goBtn");
		// The button starts with its collider off, and the test later expects the level to switch
		// it off again at the end.
		goBtn.AddComponent<BoxCollider2D>().enabled = false;
		goBtn.AddComponent<truckControls>();
		GameObject truck = Play.Scene("truck");
		// Starting at x -4, a two-second hold is expected to end near -2.
		truck.transform.localPosition = new Vector3(-4f, 0.9f, 0f);
		Engine.Run(3.1f);
		Assert.Contains("Unity Ads: showing an ad", Engine.Log);

		Engine.Press(goBtn);
		Engine.Run(2f);
		Engine.Release();
		float x = truck.transform.position.x;
		Assert.Equal(-2f, x, 1);
		Engine.Run(1f);
		// Releasing stops the truck, so a further second leaves x unchanged.
		Assert.Equal(x, truck.transform.position.x);

		Engine.Press(goBtn);
		Engine.Run(8f);
		Engine.Release();
		Assert.True(GameManager.Instance.l1C);
		// Finishing the first line sets l1C and moves the truck to (4, -0.68, 0).
		Assert.Equal(new Vector3(4f, -0.68f, 0f), truck.transform.localPosition);

		Engine.Press(goBtn);
		Engine.Run(10.1f);
		Engine.Release();
		Assert.True(GameManager.Instance.l2C);

		Engine.Press(goBtn);
		Engine.Run(10.2f);
		Engine.Release();
		// The third line ends at x 5.9 with the go button's collider off, and level 2 loads
		// between 3.4 and 3.6 s later.
		Assert.Equal(5.9f, truck.transform.localPosition.x, 3);
		Assert.False(goBtn.GetComponent<BoxCollider2D>().enabled);
		Engine.Run(3.4f);
		Assert.Equal(5, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void WaterSystemJob_ThePartsLightThePipesAndTheSprinklersRun()
	{
		GameObject root = Play.Level(6);
		string[] drops = { "Motor", "Part1", "Part2", "Part3", "Part4", "Part5", "Part6", "Part7", "Part8", "Part9", "Part10" };
		for (int i = 0; i < drops.Length; i++)
		{
			// The pipes and the motor slot start fully transparent, and each matching drop makes
			// one of them opaque.
			Play.Scene(i == 0 ? "actualMotor" : "pipe" + i).AddComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		}
		Play.Scene("onBtn").AddComponent<tk2dButton>().enabled = false;
		Play.Scene("offBtn").AddComponent<tk2dButton>().enabled = false;
		Engine.Run(2.1f);
		for (int i = 0; i < drops.Length; i++)
		{
			string pipe = i == 0 ? "actualMotor" : "pipe" + i;
			string part = i == 0 ? "motor" : "part" + i;
			// Drops are sent in order, Motor first, each checked after 1.8 s; the on button is
			// enabled only after all 11.
			root.SendMessage(drops[i]);
			Engine.Run(1.8f);
			Assert.Equal(1f, GameObject.Find(pipe).GetComponent<SpriteRenderer>().color.a);
			Assert.False(Shown(part));
		}
		Assert.True(GameObject.Find("onBtn").GetComponent<tk2dButton>().enabled);

		root.SendMessage("sprinklersOn");
		// The sprinkler message starts w1 to w9 within 0.3 s.
		Engine.Run(0.3f);
		for (int i = 1; i < 10; i++)
		{
			Assert.True(GameObject.Find("w" + i).GetComponent<ParticleSystem>().isPlaying);
		}
		Engine.Run(4.8f);
		// The off button comes on between 5.1 and 5.3 s after sprinklersOn.
		Assert.False(GameObject.Find("offBtn").GetComponent<tk2dButton>().enabled);
		Engine.Run(0.2f);
		Assert.True(GameObject.Find("offBtn").GetComponent<tk2dButton>().enabled);
		root.SendMessage("sprinklersOff");
		// sprinklersOff stops the particles at once, and 3.6 s later level 7 is the loading
		// screen's target.
		Assert.False(GameObject.Find("w5").GetComponent<ParticleSystem>().isPlaying);
		Engine.Run(3.6f);
		Assert.Equal(7, GameManager.Instance.nextLevel);
		Assert.Equal(20, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}
}
