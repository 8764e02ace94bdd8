// Stands in for 2D Toolkit (tk2d): its camera, button, sprite and text mesh, with the members the scripts set.
using UnityEngine;

public class tk2dCamera : Behaviour
{
	public float ZoomFactor { get; set; } = 1f;

	public tk2dCameraResolutionOverride CurrentResolutionOverride { get; } = new tk2dCameraResolutionOverride();
}

public class tk2dCameraResolutionOverride
{
	public enum AutoScaleMode { StretchToFit }

	public AutoScaleMode autoScaleMode;
}

// A tap on a button is the host sending the button's message to the level's root.
public class tk2dButton : Behaviour
{
}

public class tk2dSprite : Behaviour
{
	public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
}

public class tk2dTextMesh : Behaviour
{
	public string text { get; set; }
}
