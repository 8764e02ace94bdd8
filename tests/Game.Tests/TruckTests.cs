/*
 * Plays the truck levels 7 to 11 and 14: covering, digging, the slider-driven start, the mini
 * game, and loading and placing plants. Tests build the controls and objects each level reads,
 * then hold buttons with Hold or send the root the messages a tap or drop would send. They check
 * positions, GameManager flags and counters, and the level loaded after next. MiniGameScene builds
 * the mini game's joystick, cars and truck and returns the truck, which both mini game tests pass
 * to Engine.Contact.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TruckTests
{
	// Holds the button for the given seconds.
	static void Hold(GameObject button, float seconds)
	{
		// Press, run and release happen in that order, so the truck moves only for the held
		// seconds.
		Engine.Press(button);
		Engine.Run(seconds);
		Engine.Release();
	}

	[Fact]
	public void CoveringJob_TheTruckCoversThreeLinesThenNextLoadsDigging()
	{
		GameObject root = Play.Level(7);
		GameObject right = Play.Scene("goRightBtn");
		GameObject left = Play.Scene("goLeftBtn");
		right.AddComponent<truckControls>();
		left.AddComponent<truckControls>();
		// Both flags are preset to true to check that the level clears them at its start.
		GameManager.Instance.l1C = GameManager.Instance.reached = true;
		Engine.Run(5.1f);
		Assert.False(GameManager.Instance.l1C || GameManager.Instance.reached);
		GameObject truck = GameObject.Find("truck");
		Hold(right, 2f);
		Hold(left, 1f);
		// Two seconds right and one second left leave the truck about 1 unit along, to one decimal
		// place.
		Assert.Equal(1f, truck.transform.localPosition.x, 1);
		Hold(right, 4.3f);
		// The end of the first line sets l1C, turns Buttons 180 degrees about y and moves the
		// truck to (6, -0.42, 0).
		Assert.True(GameManager.Instance.l1C);
		Assert.Equal(180f, GameObject.Find("Buttons").transform.localRotation.eulerAngles.y);
		Assert.Equal(new Vector3(6f, -0.42f, 0f), truck.transform.localPosition);
		// The right button keeps driving on the next lines; the second line ends with l2C set and
		// the truck at (-6.4, 0.4, 0).
		Hold(right, 12.4f);
		Assert.True(GameManager.Instance.l2C);
		Assert.Equal(new Vector3(-6.4f, 0.4f, 0f), truck.transform.localPosition);
		Hold(right, 12.9f);
		// After the third line both buttons' colliders are off, and the next arrow appears within
		// 4.1 s.
		Assert.False(right.GetComponent<BoxCollider2D>().enabled || left.GetComponent<BoxCollider2D>().enabled);
		Engine.Run(4.1f);
		Assert.NotNull(GameObject.Find("nextBtn").GetComponent<LeftArrowEffect>());
		root.SendMessage("next");
		Engine.Run(0.6f);
		Assert.Equal(8, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DiggingJob_TwelveShovelDropsDigTheHolesThenNextLoadsTruckStart()
	{
		GameObject root = Play.Level(8);
		Engine.Run(3.6f);
		GameObject shovel = GameObject.Find("shovel");
		Assert.Equal(1, GameManager.Instance.shovelCount);
		Assert.NotNull(shovel.GetComponent<wfgDrag>());
		for (int hole = 1; hole <= 12; hole++)
		{
			Assert.True(shovel.GetComponent<BoxCollider2D>().enabled);
			root.SendMessage("shovel");
			// Each drop gets 3 s, and the last gets 8 s before the next arrow is checked.
			Engine.Run(hole < 12 ? 3f : 8f);
			Assert.Equal(new Vector3(1f, 1f, 1f), GameObject.Find("dugOut" + hole).transform.localScale);
			// Each drop brings dugOut hole to full scale and raises the count from hole to hole +
			// 1, so 13 after the twelfth.
			Assert.Equal(hole + 1, GameManager.Instance.shovelCount);
		}
		Assert.NotNull(GameObject.Find("nextBtn").GetComponent<LeftArrowEffect>());
		root.SendMessage("next");
		Engine.Run(0.6f);
		Assert.Equal(9, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TruckStartJob_TheSliderDrivesTheTruckToTheTriggerThenNextLoadsLoading()
	{
		GameObject root = Play.Level(9);
		Slider slider = Play.Scene("Slider").AddComponent<Slider>();
		// The slider starts non-interactable, and the drive message enables it.
		slider.interactable = false;
		Play.Scene("trigger").AddComponent<TruckCollision>();
		Play.Scene("nextBtn").AddComponent<LeftArrowEffect>().enabled = false;
		GameObject truck = GameObject.Find("truck");
		Engine.Run(0.5f);
		root.SendMessage("drive");
		Assert.True(slider.interactable);
		slider.value = 3f;
		// With drive and value 3, the slider message has the truck near x -3 after one second.
		root.SendMessage("slider");
		Engine.Run(1f);
		Assert.Equal(-3f, truck.transform.localPosition.x, 1);
		root.SendMessage("park");
		Engine.Run(1f);
		// park holds the truck where it is and disables the slider.
		Assert.Equal(-3f, truck.transform.localPosition.x, 1);
		Assert.False(slider.interactable);
		root.SendMessage("reverse");
		slider.value = 2f;
		root.SendMessage("slider");
		Engine.Run(1f);
		// In reverse with value 2, the truck moves from -3 back to about -1 in one second.
		Assert.Equal(-1f, truck.transform.localPosition.x, 1);
		root.SendMessage("neutral");
		Assert.False(slider.interactable);
		root.SendMessage("drive");
		slider.value = 3f;
		root.SendMessage("slider");
		Engine.Run(10f);
		Assert.Equal(-25.5f, truck.transform.localPosition.x);
		// Only the truck's contact counts: the tree leaves the slider at full scale, while the
		// truck shrinks it to zero.
		Engine.Contact(Play.Scene("tree"), GameObject.Find("trigger"));
		Assert.Equal(new Vector3(1f, 1f, 1f), slider.transform.localScale);
		Engine.Contact(truck, GameObject.Find("trigger"));
		Assert.Equal(Vector3.zero, slider.transform.localScale);
		Engine.Run(10f);
		// The truck then goes on to x -37 and the next arrow is enabled; next targets level 10
		// through the loading level.
		Assert.Equal(-37f, truck.transform.localPosition.x, 3);
		Assert.True(GameObject.Find("nextBtn").GetComponent<LeftArrowEffect>().enabled);
		root.SendMessage("next");
		Engine.Run(0.6f);
		Assert.Equal(10, GameManager.Instance.nextLevel);
		Assert.Equal(20, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	// The mini game's scene: the joystick, the truck with its reload trigger, the cars (1-4 drive left, 5-8 right).
	static GameObject MiniGameScene()
	{
		foreach (string button in new[] { "goUp", "goDown", "goLeft", "goRight" })
		{
			Play.Scene(button).AddComponent<JoystickControls>();
		}
		for (int i = 1; i < 9; i++)
		{
			// Cars 1 to 4 are tagged leftCars and cars 5 to 8 rightCars.
			Play.Scene("car" + i, i < 5 ? "leftCars" : "rightCars");
		}
		GameObject truck = Play.Scene("emptyTruck");
		truck.AddComponent<miniGameReload>();
		// The truck starts at x -3, the same x the camera is later expected to hold.
		truck.transform.localPosition = new Vector3(-3f, 0f, 0f);
		return truck;
	}

	[Fact]
	public void MiniGameJob_TheTruckDodgesUntilACrashThenReloadPlaysAgain()
	{
		GameObject root = Play.Level(10);
		GameObject truck = MiniGameScene();
		GameObject car1 = GameObject.Find("car1");
		Engine.Run(0.1f);
		float lane = car1.transform.localPosition.y;
		// car1 starts near x 3, to the nearest unit, and keeps its lane's y while it moves.
		Assert.Equal(3f, car1.transform.localPosition.x, 0);
		GameObject bush = Play.Scene("bush");
		// A bush contact is expected to leave the bush's collider enabled.
		Engine.Contact(truck, bush);
		Engine.Run(6f);
		Assert.True(bush.GetComponent<Collider2D>().enabled);
		// Six seconds later car1 is between x 32 and 35.5.
		Assert.InRange(car1.transform.localPosition.x, 32f, 35.5f);
		Assert.Equal(lane, car1.transform.localPosition.y);
		Hold(GameObject.Find("goUp"), 1f);
		Engine.Run(0.5f);
		// Holding up for a second moves the truck to about y 2, while the camera stays at x -3.
		Assert.Equal(2f, truck.transform.localPosition.y, 1);
		Assert.Equal(-3f, Camera.main.transform.position.x, 3);
		Hold(GameObject.Find("goUp"), 1f);
		// A second hold reaches the top, where the truck stays.
		float top = truck.transform.localPosition.y;
		Engine.Run(0.5f);
		Assert.Equal(top, truck.transform.localPosition.y);
		// Hitting car5 stops the cars, disables the joystick, raises reloadBtn to y 1 and gives
		// next a ButtonEffect.
		Engine.Contact(truck, GameObject.Find("car5"));
		float x = car1.transform.localPosition.x;
		Engine.Run(1.5f);
		Assert.Equal(x, car1.transform.localPosition.x);
		Assert.False(GameObject.Find("goUp").GetComponent<JoystickControls>().enabled);
		Assert.Equal(1f, GameObject.Find("reloadBtn").transform.localPosition.y, 3);
		Assert.NotNull(GameObject.Find("nextBtn").GetComponent<ButtonEffect>());
		root.SendMessage("reloadFunction");
		Engine.Run(0.6f);
		Assert.Equal(10, Application.loadedLevel);
		// Reload starts level 10 again with a new MiniGame root.
		Assert.NotSame(root, GameObject.Find("MiniGame"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PlantLoadingJob_TwentyPlantDropsLoadTheTruckThenNextLoadsMiniGame()
	{
		GameObject root = Play.Level(11);
		Engine.Run(3.1f);
		for (int plant = 1; plant <= 20; plant++)
		{
			Assert.NotNull(GameObject.Find("plant" + plant).GetComponent<wfgDrag>());
			root.SendMessage("plants", "plant" + plant);
			Engine.Run(0.6f);
			// Within 0.6 s each drop shows its p sprite and hides the dragged plant.
			Assert.True(GameObject.Find("p" + plant).GetComponent<SpriteRenderer>().enabled);
			Assert.False(GameObject.Find("plant" + plant).GetComponent<SpriteRenderer>().enabled);
		}
		Engine.Run(10f);
		Assert.True(GameManager.Instance.plantsLoaded);
		// Ten seconds after the last drop, plantsLoaded is set and the truck has driven to x -8.
		Assert.Equal(-8f, GameObject.Find("truck").transform.localPosition.x);
		Assert.NotNull(GameObject.Find("nextBtn").GetComponent<LeftArrowEffect>());
		root.SendMessage("next");
		Engine.Run(0.6f);
		Assert.Equal(10, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PlantPlacingJob_TwelvePlantDropsFillTheHolesThenNextLoadsMelonGrowth()
	{
		GameObject root = Play.Level(14);
		for (int hole = 1; hole <= 12; hole++)
		{
			// Hole p sits at (hole, -1), and its plant starts directly below at (hole, -5).
			Play.Scene("p" + hole).transform.localPosition = new Vector3(hole, -1f, 0f);
			Play.Scene("plant" + hole).transform.localPosition = new Vector3(hole, -5f, 0f);
		}
		Engine.Run(4.5f);
		// By 4.5 s the plants have risen to y 0.
		Assert.Equal(0f, GameObject.Find("plant12").transform.localPosition.y);
		for (int plant = 1; plant <= 12; plant++)
		{
			Assert.NotNull(GameObject.Find("plant" + plant).GetComponent<wfgDrag>());
			root.SendMessage("plants", "plant" + plant);
			Engine.Run(1.6f);
			// A drop moves the plant onto its hole's position within 1.6 s and hides its
			// indicator.
			Assert.Equal(new Vector3(plant, -1f, 0f), GameObject.Find("plant" + plant).transform.localPosition);
			Assert.False(GameObject.Find("ind" + plant).GetComponent<SpriteRenderer>().enabled);
		}
		Engine.Run(4.6f);
		Assert.NotNull(GameObject.Find("nextBtn").GetComponent<LeftArrowEffect>());
		root.SendMessage("next");
		Engine.Run(0.6f);
		// next targets level 15 through the loading level 20.
		Assert.Equal(15, GameManager.Instance.nextLevel);
		Assert.Equal(20, Application.loadedLevel);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MiniGame_TheFinishingLineCelebratesAndNextGoesBySavedState()
	{
		GameObject root = Play.Level(10);
		GameObject truck = MiniGameScene();
		Engine.Run(1f);
		Engine.Contact(truck, Play.Scene("finishingLine"));
		Engine.Run(0.9f);
		// 0.9 s after the finishing line the next button sits at y 0; by 3.5 s isFinished is set,
		// Finished is logged, car1 is scaled to zero and next is at y 1.
		Assert.Equal(0f, GameObject.Find("nextBtn").transform.localPosition.y);
		Engine.Run(2.6f);
		Assert.True(GameManager.Instance.isFinished);
		Assert.Contains("Finished", Engine.Log);
		Assert.Equal(Vector3.zero, GameObject.Find("car1").transform.localScale);
		Assert.Equal(1f, GameObject.Find("nextBtn").transform.localPosition.y, 3);
		// nextFunction picks the level from the saved flags: 11 with neither flag, 14 with
		// plantsLoaded and 19 with gameEnded.
		foreach ((bool plantsLoaded, bool gameEnded, int level) in new[] { (false, false, 11), (true, false, 14), (false, true, 19) })
		{
			GameManager.Instance.plantsLoaded = plantsLoaded;
			GameManager.Instance.gameEnded = gameEnded;
			root.SendMessage("nextFunction");
			Engine.Run(0.6f);
			Assert.Equal(level, Application.loadedLevel);
			// The first pass shows nextFunction clearing the isFinished flag set at the finishing
			// line.
			Assert.False(GameManager.Instance.isFinished);
			Assert.Empty(Engine.Errors);
			// Restarts level 10 with a fresh GameManager for the next pair of flags.
			root = Play.Level(10);
		}
	}
}
