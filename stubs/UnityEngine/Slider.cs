// Stands in for Unity's UI slider (UnityEngine.UI.Slider): the value and whether the player may move it.
namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		/// <summary>
		/// This stub keeps any value, whereas Unity's Slider clamps it between minValue and
		/// maxValue.
		/// </summary>
		public float value { get; set; }

		public bool interactable { get; set; } = true;

		public bool IsInteractable()
		{
			return interactable;
		}
	}
}
