/*
 * Checks the per-frame sprite effects and the pointer follower on bare objects built with
 * Play.Scene. Each test resets the engine, adds one component, then advances frames and reads
 * sprite alpha, transforms or particle state. The two helpers read and set the alpha of the
 * object's SpriteRenderer colour.
 */
using UnityEngine;
using Xunit;

public class EffectTests
{
	static float Alpha(GameObject o)
	{
		return o.GetComponent<SpriteRenderer>().color.a;
	}

	static GameObject Sprite(string name, string tag, float alpha)
	{
		GameObject o = Play.Scene(name, tag);
		o.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
		return o;
	}

	[Fact]
	public void FadeIn_StepsUpOverFramesWhateverTheTag()
	{
		Engine.Reset();
		GameObject cloud = Sprite("cloud1", "clouds", 0f);
		GameObject other = Sprite("sun", "Untagged", 0f);
		cloud.AddComponent<fadeIn>();
		other.AddComponent<fadeIn>();
		// Half a second is 15 frames at Play.Frame, and both tags are expected between 0.1 and
		// 0.2, so the tag does not change the rate.
		Engine.Run(0.5f);
		Assert.InRange(Alpha(other), 0.1f, 0.2f);
		Assert.InRange(Alpha(cloud), 0.1f, 0.2f);
		Engine.Run(3f);
		Assert.True(Alpha(other) >= 1f);
		Assert.True(Alpha(cloud) >= 1f);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void FadeOut_StepsDownOverFramesWhateverTheTag()
	{
		Engine.Reset();
		GameObject cloud = Sprite("cloud1", "clouds", 1f);
		GameObject other = Sprite("sun", "Untagged", 1f);
		cloud.AddComponent<fadeOut>();
		other.AddComponent<fadeOut>();
		Engine.Run(0.5f);
		Assert.InRange(Alpha(other), 0.8f, 0.9f);
		Assert.InRange(Alpha(cloud), 0.8f, 0.9f);
		// Three more seconds take both sprites all the way, to 0 or below for fadeOut and to 1 or
		// above for fadeIn.
		Engine.Run(3f);
		Assert.True(Alpha(other) <= 0f);
		Assert.True(Alpha(cloud) <= 0f);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void FadeIO_BlinksBetweenOneAndHalfABlackScreenBetweenHalfAndNothing()
	{
		Engine.Reset();
		GameObject outline = Sprite("overlay1", "Untagged", 0.7f);
		GameObject screen = Sprite("blackScreen", "blackScreens", 0.2f);
		outline.AddComponent<fadeIO>();
		screen.AddComponent<fadeIO>();
		float outlineMin = 1f, outlineMax = 0f, screenMin = 1f, screenMax = 0f;
		// 900 frames at 1/30 s is 30 seconds, enough for several swings; only the lowest and
		// highest alpha seen are kept.
		for (int i = 0; i < 900; i++)
		{
			Engine.Frame(Play.Frame);
			outlineMin = System.Math.Min(outlineMin, Alpha(outline));
			outlineMax = System.Math.Max(outlineMax, Alpha(outline));
			screenMin = System.Math.Min(screenMin, Alpha(screen));
			screenMax = System.Math.Max(screenMax, Alpha(screen));
		}
		// The Untagged outline starts at 0.7 and swings between 0.5 and 1, while the
		// blackScreens-tagged sprite starts at 0.2 and swings between 0 and 0.5, each within
		// 0.011.
		Assert.Equal(0.5f, outlineMin, 0.011f);
		Assert.Equal(1f, outlineMax, 0.011f);
		Assert.Equal(0f, screenMin, 0.011f);
		Assert.Equal(0.5f, screenMax, 0.011f);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void JumpMelons_BouncesDownAndBack()
	{
		Engine.Reset();
		GameObject melon = Play.Scene("hm1");
		melon.transform.position = new Vector3(1f, 2f, 0f);
		melon.AddComponent<jumpMelons>();
		// One frame lets the component start before the timed runs begin.
		Engine.Frame(Play.Frame);
		Engine.Run(0.5f);
		// After 0.5 s the melon is 0.2 below its start, and after a further 0.5 s it is back at y
		// 2 with x unchanged.
		Assert.Equal(1.8f, melon.transform.position.y, 3);
		Engine.Run(0.5f);
		Assert.Equal(2f, melon.transform.position.y, 3);
		Assert.Equal(1f, melon.transform.position.x, 3);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void RailScript_ShowsItsSpriteAndItsChildrenInTurn()
	{
		Engine.Reset();
		GameObject rail = Play.Scene("rail1");
		SpriteRenderer[] sprites = { rail.GetComponent<SpriteRenderer>(), Play.Scene("rail2").GetComponent<SpriteRenderer>(), Play.Scene("rail3").GetComponent<SpriteRenderer>() };
		sprites[1].transform.parent = rail.transform;
		sprites[2].transform.parent = rail.transform;
		sprites[1].enabled = sprites[2].enabled = false;
		rail.AddComponent<railScript>();
		Engine.Frame(Play.Frame);
		for (int step = 1; step < 7; step++)
		{
			Engine.Run(0.1f);
			for (int i = 0; i < 3; i++)
			{
				// After each 0.1 s exactly one sprite is enabled, the one at index step % 3, so
				// steps 1, 2 and 3 show rail2, rail3 and then rail1 again.
				Assert.Equal(i == step % 3, sprites[i].enabled);
			}
		}
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MouseInput_FollowsThePointerAndPlaysTheParticlesWhileHeld()
	{
		Engine.Reset();
		GameObject pointer = Play.Scene("pointer");
		pointer.AddComponent<mouseinput>();
		ParticleSystem particles = Play.Scene("particles").GetComponent<ParticleSystem>();
		Engine.MoveMouse(new Vector3(612f, 184f, 0f));
		Engine.Frame(Play.Frame);
		// A pointer at pixel (612, 184) is expected to place the object at (1, -2, 10).
		Assert.Equal(new Vector3(1f, -2f, 10f), pointer.transform.position);
		Engine.Press(pointer);
		Engine.Frame(Play.Frame);
		Assert.True(particles.isPlaying);
		// The particles keep playing while the press is held and stop on the first frame after
		// release.
		Engine.Run(0.5f);
		Assert.True(particles.isPlaying);
		Engine.Release();
		Engine.Frame(Play.Frame);
		Assert.False(particles.isPlaying);
		Assert.Empty(Engine.Errors);
	}
}
