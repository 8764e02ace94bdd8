// Stands in for Unity (UnityEngine): Application, Debug, Time, Input and WaitForSeconds.
namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		// Nothing opens: the address goes to the log.
		public static void OpenURL(string url)
		{
			Engine.Write("Application.OpenURL: " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Write(message == null ? "Null" : message.ToString());
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	// No touch screen; the mouse is set by the host through Engine.
	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mousePosition; } }

		public static Touch[] touches { get { return new Touch[0]; } }

		public static bool GetMouseButtonDown(int button)
		{
			return Engine.downFrame == Engine.frame;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return Engine.upFrame == Engine.frame;
		}

		public static bool GetMouseButton(int button)
		{
			return Engine.mouseHeld;
		}
	}

	public struct Touch
	{
		public Vector2 position { get; set; }

		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
