/*
 * Checks dragging and the pulse on level 4's shovel. Each test starts the level with Play.Level
 * and runs 2.1 s so the shovel carries ScaleBtnEffect and wfgDrag. It then presses, moves and
 * releases through Engine while reading GameManager.Instance.isDraging and the shovel's transform.
 */
using UnityEngine;
using Xunit;

public class DragTests
{
	[Fact]
	public void DragJob_TheShovelFollowsThePointerWhileHeld()
	{
		GameObject root = Play.Level(4);
		Engine.Run(2.1f);
		GameObject shovel = GameObject.Find("shovel");
		Assert.NotNull(shovel.GetComponent<ScaleBtnEffect>());
		Assert.NotNull(shovel.GetComponent<wfgDrag>());
		Vector3 start = shovel.transform.position;
		Engine.MoveMouse(new Vector3(400f, 300f, 0f));
		Engine.Press(shovel);
		Engine.MoveMouse(new Vector3(600f, 300f, 0f));
		Engine.Frame(Play.Frame);
		Assert.True(GameManager.Instance.isDraging);
		// The pointer moved 200 pixels right, so the shovel is expected 2 units right and at the
		// same height.
		Assert.Equal(start.x + 2f, shovel.transform.position.x, 3);
		Assert.Equal(start.y, shovel.transform.position.y, 3);
		Engine.Release();
		Assert.False(GameManager.Instance.isDraging);
		Engine.Run(1f);
		Assert.Equal(start.x + 2f, shovel.transform.position.x, 3);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DragJob_ASecondObjectDoesNotMoveWhileTheFirstIsHeld()
	{
		GameObject root = Play.Level(4);
		Engine.Run(2.1f);
		root.SendMessage("addDrag", "dump1");
		Engine.Frame(Play.Frame);
		GameObject dump = GameObject.Find("dump1");
		Engine.Press(GameObject.Find("shovel"));
		Engine.Press(dump);
		Engine.MoveMouse(new Vector3(300f, 100f, 0f));
		Engine.Run(0.5f);
		// Pressed while the shovel is still held, dump1 stays at the origin.
		Assert.Equal(Vector3.zero, dump.transform.position);
		Assert.True(GameManager.Instance.isDraging);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ScaleBtnEffect_TheShovelsNextRoundPulsesAroundItsFirstScale()
	{
		GameObject root = Play.Level(4);
		Engine.Run(2.1f);
		root.SendMessage("shovel");
		Engine.Run(2.7f);
		Assert.Equal(2, GameManager.Instance.shovelCount);
		float largest = 0f;
		for (int i = 0; i < 60; i++)
		{
			Engine.Frame(Play.Frame);
			largest = System.Math.Max(largest, GameObject.Find("shovel").transform.localScale.x);
		}
		// 60 frames at 1/30 s cover two seconds, and the peak x scale must reach 1.09 without
		// passing 1.1.
		Assert.InRange(largest, 1.09f, 1.1001f);
		Assert.Empty(Engine.Errors);
	}
}
