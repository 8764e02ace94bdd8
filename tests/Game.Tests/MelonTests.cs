/*
 * Plays the melon levels from growing through the market to the ending, levels 12, 13 and 15 to
 * 19, and checks their steps. Each test starts a level with Play.Level and sets
 * GameManager.Instance.shape where the level reads it. It adds scene objects with Play.Scene,
 * Play.Hidden and Button, then sends the root the messages a tap or drop would send and runs time.
 * Assertions cover positions, sprite and button state, GameManager counters and the level loaded
 * after next. Dirty and AssertReset check that the ending's reset paths restore every field they
 * cover.
 */
using UnityEngine;
using Xunit;

public class MelonTests
{
	// A button the scene holds switched off.
	static tk2dButton Button(string name)
	{
		// The button is added disabled so each test can see the level enable it.
		tk2dButton button = Play.Scene(name).AddComponent<tk2dButton>();
		button.enabled = false;
		return button;
	}

	[Fact]
	public void GrowthJob_TheMelonsGrowAndTwelveDropsFillTheTruck()
	{
		GameObject root = Play.Level(15);
		// The shape is set after Play.Level, which clears the GameManager, and before any timed
		// step of the level runs.
		GameManager.Instance.shape = "heart";
		for (int i = 1; i < 5; i++)
		{
			Play.Scene("cloud" + i, "clouds").AddComponent<_2dxFX_LightningBolt>().enabled = false;
		}
		for (int i = 1; i < 13; i++)
		{
			Play.Hidden("hm" + i);
		}
		tk2dButton next = Button("nextBtn");
		Engine.Run(5f);
		// Five seconds in, the storm is on, with lightning on cloud4 and rain playing; by 60 s the
		// rain has stopped and the clouds have faded out with lightning off.
		Assert.True(GameObject.Find("cloud4").GetComponent<_2dxFX_LightningBolt>().enabled);
		Assert.True(GameObject.Find("rain_p").GetComponent<ParticleSystem>().isPlaying);
		Engine.Run(55f);
		Assert.False(GameObject.Find("rain_p").GetComponent<ParticleSystem>().isPlaying);
		for (int i = 1; i < 5; i++)
		{
			Assert.False(GameObject.Find("cloud" + i).GetComponent<_2dxFX_LightningBolt>().enabled);
			Assert.True(GameObject.Find("cloud" + i).GetComponent<SpriteRenderer>().color.a <= 0f);
		}
		// heartMelon12 at full scale shows the growth is finished, and the first melon is
		// draggable.
		Assert.Equal(1f, GameObject.Find("heartMelon12").transform.localScale.x, 3);
		Assert.NotNull(GameObject.Find("heartMelon1").GetComponent<wfgDrag>());
		for (int i = 1; i < 13; i++)
		{
			// Each drop names its melon, and within 0.6 s the matching hm sprite in the truck
			// shows.
			root.SendMessage("melons", "heartMelon" + i);
			Engine.Run(0.6f);
			Assert.True(GameObject.Find("hm" + i).GetComponent<SpriteRenderer>().enabled);
		}
		// The count starts at 1 and each of the 12 drops adds one, giving 13.
		Assert.Equal(13, GameManager.Instance.melonCount);
		Engine.Run(10f);
		// Ten seconds later the truck is at x 7.7 and the next button has risen to y 1.2 and is
		// enabled.
		Assert.Equal(7.7f, GameObject.Find("truck").transform.localPosition.x, 3);
		Assert.Equal(1.2f, next.transform.localPosition.y, 3);
		Assert.True(next.enabled);
		root.SendMessage("next");
		Engine.Run(0.6f);
		Assert.Equal(16, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void UnloadingJob_EachMelonAtTheTargetLeavesAndTheNextIsDraggable()
	{
		GameObject root = Play.Level(16);
		GameManager.Instance.shape = "square";
		GameObject target = Play.Scene("unloadingTarget");
		target.AddComponent<unloadingCollision>();
		for (int i = 1; i < 13; i++)
		{
			// The melons carry the melons tag, which the unloading target responds to.
			Play.Hidden("sm" + i, "melons");
		}
		tk2dButton next = Button("nextBtn");
		// After 7.6 s all 12 melons are counted, and unloading then goes from sm12 down to sm1.
		Engine.Run(7.6f);
		Assert.Equal(12, GameManager.Instance.melonCount);
		for (int i = 12; i > 0; i--)
		{
			GameObject melon = GameObject.Find("sm" + i);
			Assert.True(melon.GetComponent<SpriteRenderer>().enabled);
			Assert.NotNull(melon.GetComponent<wfgDrag>());
			Engine.Contact(melon, target);
			// Contact removes the drag and sets y 0.8 at once; within 2.1 s the melon reaches x
			// 0.2 and is destroyed, and the count drops by one.
			Assert.Null(melon.GetComponent<wfgDrag>());
			Assert.Equal(0.8f, melon.transform.localPosition.y, 3);
			Engine.Run(2.1f);
			Assert.Equal(0.2f, melon.transform.localPosition.x, 3);
			Assert.Null(GameObject.Find("sm" + i));
			Assert.Equal(i - 1, GameManager.Instance.melonCount);
		}
		Engine.Run(4.6f);
		Assert.True(next.enabled);
		Assert.Equal(1.2f, next.transform.localPosition.y, 3);
		root.SendMessage("next");
		Engine.Run(0.6f);
		Assert.Equal(17, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PackingJob_NineMelonsFillThreeBoxesWhileTheBeltRuns()
	{
		GameObject root = Play.Level(17);
		GameManager.Instance.shape = "circular";
		GameObject rail = Play.Scene("rail1");
		// rail2 and rail3 become children of rail1, so railScript cycles through its own sprite
		// and theirs.
		Play.Scene("rail2").transform.parent = rail.transform;
		Play.Scene("rail3").transform.parent = rail.transform;
		rail.AddComponent<railScript>();
		GameObject melons = Play.Scene("cm");
		// The melons' group starts at x -2.7.
		melons.transform.localPosition = new Vector3(-2.7f, 0f, 0f);
		for (int i = 1; i < 10; i++)
		{
			Play.Scene("cm" + i).transform.parent = melons.transform;
		}
		for (int i = 1; i < 4; i++)
		{
			Play.Hidden("closedBox" + i);
		}
		tk2dButton next = Button("nextBtn");
		Engine.Run(4.9f);
		// By 4.9 s the belt has stopped and railScript has been removed.
		Assert.Null(rail.GetComponent<railScript>());
		for (int i = 1; i < 10; i++)
		{
			Assert.NotNull(GameObject.Find("cm" + i).GetComponent<wfgDrag>());
			root.SendMessage("melonsInBox", "cm" + i);
			Engine.Run(0.8f);
			// A dropped melon sits at y -0.8 within 0.8 s.
			Assert.Equal(-0.8f, GameObject.Find("cm" + i).transform.localPosition.y, 3);
			if (i % 3 == 0)
			{
				// Every third melon closes box i / 3 within 2.5 s and destroys that melon.
				Engine.Run(2.5f);
				Assert.True(GameObject.Find("closedBox" + (i / 3)).GetComponent<SpriteRenderer>().enabled);
				Assert.Null(GameObject.Find("cm" + i));
				if (i < 9)
				{
					// Between boxes railScript is added back and removed again within 2 s, and the
					// group ends at x (i / 3) * 2.7: 2.7 after box 1 and 5.4 after box 2.
					Assert.NotNull(rail.GetComponent<railScript>());
					Engine.Run(2f);
					Assert.Null(rail.GetComponent<railScript>());
					Assert.Equal(i / 3 * 2.7f, melons.transform.localPosition.x, 3);
				}
			}
			else
			{
				Engine.Run(0.5f);
			}
		}
		Engine.Run(4f);
		Assert.True(next.enabled);
		root.SendMessage("next");
		Engine.Run(0.6f);
		// After the last box, next targets level 18 through the loading level 20.
		Assert.Equal(18, GameManager.Instance.nextLevel);
		Assert.Equal(20, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PackageLoadingJob_ThePackagesHangOnTheTruckAndDriveOff()
	{
		GameObject root = Play.Level(18);
		tk2dButton lockButton = Button("lock");
		tk2dButton next = Button("nextBtn");
		Engine.Run(1.1f);
		// An ad is shown within 1.1 s and the lock button is enabled; tapping Lock disables it at
		// once.
		Assert.Contains("Unity Ads: showing an ad", Engine.Log);
		Assert.True(lockButton.enabled);
		root.SendMessage("Lock");
		Assert.False(lockButton.enabled);
		Engine.Run(3.6f);
		// 3.6 s later the hanger has come down to y -1.05.
		Assert.Equal(-1.05f, GameObject.Find("hanger").transform.localPosition.y, 3);
		for (int i = 1; i < 4; i++)
		{
			Assert.NotNull(GameObject.Find("package" + i).GetComponent<wfgDrag>());
			root.SendMessage("package" + i);
			// Each package drop gets 1.3 s, and after the third the lock button is enabled again.
			Engine.Run(1.3f);
		}
		Assert.Equal(-0.56f, GameObject.Find("package3").transform.localPosition.y, 3);
		Assert.True(lockButton.enabled);
		root.SendMessage("Lock");
		Engine.Run(6f);
		Assert.Equal(8.2f, GameObject.Find("truck").transform.localPosition.x, 3);
		// After the second Lock the truck reaches x 8.2 and the packages keep their world-x
		// offsets of -0.78 and +1.42 from it, so they travel with it.
		Assert.Equal(8.2f - 0.78f, GameObject.Find("package1").transform.position.x, 3);
		Assert.Equal(8.2f + 1.42f, GameObject.Find("package3").transform.position.x, 3);
		Assert.True(next.enabled);
		root.SendMessage("next");
		Engine.Run(0.6f);
		// next on this level marks the game ended and loads level 10.
		Assert.True(GameManager.Instance.gameEnded);
		Assert.Equal(10, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MarketParkingJob_TheTruckParksAndNextLoadsTheMarket()
	{
		GameObject root = Play.Level(19);
		tk2dButton next = Button("nextBtn");
		Engine.Run(5.1f);
		// At 5.1 s the truck is parked at x -1.6 with next still off; next comes on by 10.6 s.
		Assert.Equal(-1.6f, GameObject.Find("truck").transform.localPosition.x, 3);
		Assert.False(next.enabled);
		Engine.Run(5.5f);
		Assert.True(next.enabled);
		root.SendMessage("next");
		Engine.Run(0.6f);
		Assert.Equal(12, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MarketJob_FourNotesAndTheSlipEndTheSale()
	{
		GameObject root = Play.Level(12);
		for (int i = 1; i < 5; i++)
		{
			Button("dollar" + i);
		}
		tk2dButton slipButton = Button("slip");
		tk2dButton next = Button("nextBtn");
		Engine.Run(13.1f);
		// After 13.1 s the customer stands at x -1.82 and the notes are tappable.
		Assert.Equal(-1.82f, GameObject.Find("customer").transform.localPosition.x, 3);
		for (int i = 1; i < 5; i++)
		{
			GameObject note = GameObject.Find("dollar" + i);
			Assert.True(note.GetComponent<tk2dButton>().enabled);
			root.SendMessage("dollar" + i);
			// A tap disables the note's button at once, and within 2.1 s the note is hidden at y
			// 0.05.
			Assert.False(note.GetComponent<tk2dButton>().enabled);
			Engine.Run(2.1f);
			Assert.False(note.GetComponent<SpriteRenderer>().enabled);
			Assert.Equal(0.05f, note.transform.localPosition.y, 3);
		}
		Engine.Run(0.7f);
		GameObject slip = slipButton.gameObject;
		Assert.True(slipButton.enabled);
		// Once enabled, the slip is expected to carry a BoxCollider of this size.
		Assert.Equal(new Vector3(0.4f, 0.7f, 0.2f), slip.GetComponent<BoxCollider>().size);
		root.SendMessage("slip");
		// After the slip, the customer walks off to x 6.8 within 8.8 s and next comes on.
		Engine.Run(8.8f);
		Assert.False(slip.GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(6.8f, GameObject.Find("customer").transform.localPosition.x, 3);
		Assert.True(next.enabled);
		root.SendMessage("next");
		// next shows an ad and disables itself in the same call, before level 13 loads.
		Assert.Contains("Unity Ads: showing an ad", Engine.Log);
		Assert.False(next.enabled);
		Engine.Run(0.6f);
		Assert.Equal(13, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	static void Dirty(GameManager game)
	{
		// Puts every field AssertReset checks away from its reset value.
		game.shovelCount = 5; game.nextLevel = 18; game.plantCount = 21; game.melonCount = 13; game.landMaintainTasks = 4;
		game.isDraging = game.gameEnded = game.l1C = game.l2C = game.plantsLoaded = game.reached = game.isFinished = true;
	}

	static void AssertReset(GameManager game)
	{
		// The expected values are boxed int and bool literals, and boxed values compare by type as
		// well as value, so each literal must match its field's type.
		Assert.Equal(new object[] { 0, 0, 1, 1, 1, false, false, false, false, false, false, false },
			new object[] { game.shovelCount, game.nextLevel, game.plantCount, game.melonCount, game.landMaintainTasks,
				game.isDraging, game.gameEnded, game.l1C, game.l2C, game.plantsLoaded, game.reached, game.isFinished });
	}

	[Fact]
	public void EndingJob_RateOpensTheStorePageAndHomeResetsTheGame()
	{
		GameObject root = Play.Level(13);
		tk2dButton rate = Button("rateBtn");
		Engine.Frame(Play.Frame);
		// The interstitial is shown on the first frame, and the rate button is enabled by 5.1 s.
		Assert.Contains("Chartboost: showing an interstitial at Default", Engine.Log);
		Engine.Run(5.1f);
		Assert.True(rate.enabled);
		root.SendMessage("rateFunction");
		Engine.Run(0.6f);
		// The rate message's result is read from the engine log as an Application.OpenURL entry.
		Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=com.daltalix.watermelon.farming.game.newgame", Engine.Log);
		Dirty(GameManager.Instance);
		// The home message loads level 0 and restores the fields Dirty changed.
		root.SendMessage("homeFunction");
		Engine.Run(0.6f);
		Assert.Equal(0, Application.loadedLevel);
		AssertReset(GameManager.Instance);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EndingReset_ReplayResetsEveryFieldItNamesAndLoadsMelonSelection()
	{
		GameObject root = Play.Level(13);
		Engine.Run(5.1f);
		Dirty(GameManager.Instance);
		// Replay loads level 1 and applies the same reset.
		root.SendMessage("reloadFunction");
		Engine.Run(0.6f);
		Assert.Equal(1, Application.loadedLevel);
		AssertReset(GameManager.Instance);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void UnloadingTarget_AContactWithAnObjectNotTaggedMelonsChangesNothing()
	{
		Play.Level(16);
		GameManager.Instance.shape = "heart";
		GameObject target = Play.Scene("unloadingTarget");
		target.AddComponent<unloadingCollision>();
		GameObject melon = Play.Scene("hm12", "melons");
		GameObject truck = Play.Scene("truck");
		Engine.Run(7.6f);
		Vector3 truckAt = truck.transform.localPosition;
		// The truck has no melons tag, so the contact leaves it in place with its collider on, the
		// hand shown, the melon draggable and the count at 12.
		Engine.Contact(truck, target);
		Engine.Run(2.1f);
		Assert.Equal(truckAt, truck.transform.localPosition);
		Assert.True(truck.GetComponent<Collider2D>().enabled);
		Assert.True(GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled);
		Assert.NotNull(melon.GetComponent<wfgDrag>());
		Assert.Equal(12, GameManager.Instance.melonCount);
		Assert.Empty(Engine.Errors);
	}
}
